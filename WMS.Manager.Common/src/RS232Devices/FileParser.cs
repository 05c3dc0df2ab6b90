using System;
using System.IO;
using System.Collections;
using System.Text;

namespace WMS.Manager.Common.RS232Devices
{
	/// <summary>
	/// Class that reads a file containing CSV data
	/// </summary>
	public class FileParser : IDisposable
	{
		/// <summary>
		/// Field separator, which can be changed per instance. Quoting is not handled, so a
		/// separator inside a field always splits it.
		/// </summary>
		public char cSep=';';
		private System.IO.StreamReader  fileReader = null;
	  
		public FileParser()
        {
        }

        /// <summary>
        /// Null input gives null and an empty line gives an empty array. Otherwise a line with n
        /// separators gives n+1 fields.
        /// </summary>
        public String[] ParseLine(String strInputLine)
        {
            if (strInputLine == null)
                return null;
            if (strInputLine.Length == 0)
                return new string[0];

            ArrayList inputs = new ArrayList();
            ParseCSVFields(inputs, strInputLine);
            String[] strInputs = (String[])inputs.ToArray(typeof(System.String));
            return strInputs;
        }

		/// <summary>
		/// Read data from the next line of the CSV file and parse it
		/// </summary>
		/// <returns>An array of fields from the incoming CSV line</returns>
		public String[] ReadLine()
		{
			// Throws if no file was opened, because fileReader is then null.
			String strLine = fileReader.ReadLine();
			if (strLine == null)
				return null;
			if ( strLine.Length == 0)
				return new string[0];
  
			ArrayList inputs = new ArrayList();
			ParseCSVFields(inputs, strLine);
			String[] strInputs = (String[])inputs.ToArray(typeof(System.String ));
			return strInputs;  
		}

		/// <summary>
		/// Parse a line from the CSV file
		/// </summary>
		/// <param name="array">An array list for returnable field values</param>
		/// <param name="strIn">The CSV input for extraction</param>
		private void ParseCSVFields(ArrayList array, String strIn)
		{
			//Calling function repeatedly until we hit the end of the string
			int iStart = -1;
			// iStart points at the previous separator and starts at -1. For example, "a;;b" gives
			// "a", "" and "b", and "a;" gives "a" and "".
			while ( iStart < strIn.Length )
				array.Add(ParseCSVField(strIn, ref iStart));
		}

		/// <summary>
		/// Parse the next field in the CSV file
		/// </summary>
		/// <param name="strIn">The CSV record</param>
		/// <param name="iStartPos">Where to start the search</param>
		/// <returns>The returned CSV field</returns>
		private String ParseCSVField(String strIn, ref int iStartPos)
		{
			//Check for end of line
			if (iStartPos == strIn.Length-1)
			{
				// A trailing separator yields one final empty field and moves past the end to stop
				// the loop.
				iStartPos++;
				return "";
			}

			//Find next seperator
			int iNextSep = iStartPos + 1;
			int iEndSep = strIn.IndexOf(cSep, iNextSep);

			//Adjust for last field
			if (iEndSep == -1)
			{
				iStartPos = strIn.Length;
				return strIn.Substring(iNextSep);
			}
			else
			{
				//Adjust for just regular CSV
				iStartPos = iEndSep;
				// The next call starts from this separator, so the field excludes it.
				return strIn.Substring(iNextSep, iEndSep - iNextSep);
			}
		}

		/// <summary>
		/// Constructor which takes a filename to read from
		/// </summary>
		/// <param name="strFilename">The CSV filename</param>
		public FileParser(String strFilename)
		{
			//Open the stream
			fileReader = new StreamReader(strFilename, Encoding.ASCII);
		}

		/// <summary>
		/// Open a specific filename
		/// </summary>
		/// <param name="strFilename">The filename to be opened</param>
		public void Open(String strFilename)
		{
			//Open the stream
			fileReader = new StreamReader(strFilename,Encoding.ASCII);
		}

		/// <summary>
		/// Close this object
		/// </summary>
		public void Close()
		{
			//Close the filestream
            fileReader.Close();
            fileReader.Close();
		}
		/// <summary>
		/// The finalizer and Dispose both close the reader if one is open, and closing more than
		/// once has no further effect.
		/// </summary>
		~FileParser()
		{
			//Close the filestream
			if (fileReader!=null)
				fileReader.Close();
		}

        public void Dispose()
        {
            //Close the filestream
            if (fileReader != null)
                fileReader.Close();
        }

    }

}
