/*
 * Writes a string to a file, reads a file back as one string with or without line breaks, and
 * splits a backslash-separated path into folder and file name. The write and read helpers show any
 * caught exception in a message box instead of passing it on, so callers get no sign of failure
 * beyond an unchanged or partly filled result.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VELSATO.Files
{
    public static class TextFile
    {
        public static void WriteToFile(string strText, string strFileName, FileMode fmMode)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                fs = new FileStream(strFileName, fmMode);
                sw = new StreamWriter(fs);
                sw.Write(strText);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (sw != null)
                {
                    // The writer is closed before the stream because closing it flushes its
                    // buffered text into the stream; closing the stream first would lose that
                    // text.
                    sw.Close();
                    sw.Dispose();
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
        
        public static void ReadFromFile(ref string strText, string strFileName)
        {
            // The reader is created before the try, so an exception while opening the file reaches
            // the caller instead of the message box.
            StreamReader sr = new StreamReader(strFileName);
            try
            {
                strText = "";
                do
                {
                    // Lines are joined with no separator, so the lines "ab" and "cd" give "abcd";
                    // an empty file runs the loop once and yields an empty string, since ReadLine
                    // returns null there.
                    strText = strText + sr.ReadLine();
                }
                while (sr.EndOfStream == false);
                sr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                sr.Dispose();
            }
        }

        public static void ReadFromFileByLine(ref string strText, string strFileName)
        {
            StreamReader sr = new StreamReader(strFileName);
            try
            {
                strText = "";
                do
                {
                    // Each line gets a CR LF appended, so "ab" and "cd" give "ab\r\ncd\r\n"; an
                    // empty file still yields "\r\n" because the loop body runs once.
                    strText = strText + sr.ReadLine() + "\r\n";
                }
                while (sr.EndOfStream == false);
                sr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                sr.Dispose();
            }
        }

        public static void GetPathAndFilename(ref string strPathFilename, ref string strPath, ref string strFilename)
        {
            string[] strData = strPathFilename.Split('\\');
            int iData = strData.Length;
            strPath = "";
            for (int i = 0; i < (iData - 1); i++)
            {
                strPath = strPath + strData[i] + "\\";
            }
            // For "C:\data\a.txt" the path is "C:\data\" and the name "a.txt"; with no backslash
            // the path is empty and the name is the whole input.
            strFilename = strData[iData - 1];
        }
    }
}
