/*
 * Tests the program's entry point and two static helpers of OperationsWithFiles. The first test
 * runs the whole program in a fresh temporary folder with console output captured. It then
 * restores the working folder and console before checking the text. The second test checks helper
 * results on unusual file names.
 */
using System;
using System.IO;
using Xunit;
namespace DeadAccounts
{
    public class DeadAccountsTests
    {
        [Fact]
        public void PrintsEachDbfFileOfTheWorkingFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "0819.dbf"), "");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
            // Only 0819.dbf should be printed, so the .txt file and the .dbf file inside the
            // subfolder must be skipped.
            File.WriteAllText(Path.Combine(dir, "sub", "0120.dbf"), "");
            string cwd = Directory.GetCurrentDirectory();
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                // Working folder and console are process-wide, so the finally block must restore
                // both.
                Directory.SetCurrentDirectory(dir);
                Console.SetOut(output);
                typeof(OperationsWithFiles).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(stdout);
                Directory.SetCurrentDirectory(cwd);
                // The working folder is restored first, so the folder being deleted is no longer
                // current.
                Directory.Delete(dir, true);
            }
            // The body 0819 splits into month 08 and year 19.
            Assert.Equal("Filename = 0819.dbf, without Ext = 0819" + Environment.NewLine
                + "Month =08,Year =19" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void OddNamesFollowTheCommentedRules()
        {
            // The body ends at the first dot, so a.b.dbf gives a.
            Assert.Equal("a", OperationsWithFiles.getFileNameBody("a.b.dbf"));
            Assert.Equal(new string[] { null, null }, OperationsWithFiles.getMonthAndYear("ab5.dbf"));
            // The three-character body ab5 gives two nulls above, while the six-digit body 010203
            // gives two empty strings.
            Assert.Equal(new string[] { "", "" }, OperationsWithFiles.getMonthAndYear("010203.dbf"));
        }
    }
}
