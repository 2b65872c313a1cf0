/*
 * Lists the .dbf files in the working directory and prints, for each, its name, the part before
 * the first dot, and up to two two-digit groups found in the name, waiting five seconds between
 * files. GetFileList supplies bare file names, which Main passes to getFileNameBody and
 * getMonthAndYear.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
namespace DeadAccounts
{
    class DeadAccounts
    {
        static void Main(string[] args)
        {
            string[] temp;
            foreach (string file in OperationsWithFiles.GetFileList())
            {
                Console.WriteLine("Filename = {0}, without Ext = {1}", file, OperationsWithFiles.getFileNameBody(file));
                temp = OperationsWithFiles.getMonthAndYear(file);
                Console.WriteLine("Month ={0},Year ={1}", temp[0], temp[1]);
                // Blocks for 5000 ms, so the next file is printed five seconds later.
                System.Threading.Thread.Sleep(5000);

            }
        }
    }

    public class OperationsWithFiles
    {
        public static string[] GetFileList()
        {
            DirectoryInfo di = new DirectoryInfo(Directory.GetCurrentDirectory());
            FileInfo[] fi = di.GetFiles("*.dbf");
            string[] temp = new string[fi.Length];
            int i = 0;
            foreach (FileInfo f in fi)
            {
                temp[i] = f.Name;
                i++;
            }
            return temp;
        }
        public static string getFileNameBody(string file)
        {
            // Splits on every dot and keeps only the first piece, so "a.b.dbf" gives "a".
            string[] temp = file.Split('.');
            return temp[0];
        }
        public static string[] getMonthAndYear(string dateFromFile)
        {
            string[] temp = new string[2];
            // Each match is a pair of digits, so "0819.dbf" gives "08" and
            // "19", and "ab5.dbf" gives no match.
            Regex dateFromFileBody = new Regex(@"\d\d");
            MatchCollection CollectionDate = dateFromFileBody.Matches(dateFromFile);
            int i = 0;
            try
            {
                foreach (Match date in CollectionDate)
                {
                    // A third match overflows the two-slot array; "081920.dbf" thus ends with both
                    // entries blanked. With fewer than two matches, the unfilled entries stay
                    // null.
                    temp[i++] = date.Groups[0].Value;
                }
            }
            catch (IndexOutOfRangeException)
            {
                temp[0] = "";
                temp[1] = "";
            }


            return temp;
        }

    }
    public struct account
    {
        string telephone;
        string acc;
        int amount;
    }
}
