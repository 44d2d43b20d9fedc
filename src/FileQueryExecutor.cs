/*
 * Copies a source file to an output path, overwriting any file already there, and reports the
 * outcome through InError and ErrorMessage instead of throwing.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace vDC2
{
    public class FileQueryExecutor
    {
        private bool bError;
        private string strErrorMessage;
        private bool bInteractive;

        public bool InError
        {
            get { return bError; }
        }
        public string ErrorMessage
        {
            get { return strErrorMessage; }
        }

        public FileQueryExecutor()
        {
            bError = false;
            strErrorMessage = "";
        }

        public FileQueryExecutor(bool pbInteractive)
        {
            bError = false;
            strErrorMessage = "";
            bInteractive = pbInteractive;
        }

        public void FileQueryExecute(string strFile, string strOutputFile)
        {
            // Reset first so the flags on one instance describe only the latest call.
            bError = false;
            strErrorMessage = "";
            try
            {
                // The third argument allows overwriting; without it an existing output file would
                // make the copy fail.
                File.Copy(strFile, strOutputFile, true);
            }
            catch (Exception e)
            {
                bError = true;
                strErrorMessage = e.Message.ToString();
            }
        }
    }
}
