using ValreVex.RemoteControls.ArcPlus.Macros;

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace ValreVex.AutoLoadPlus.Macros
{
	/// <summary>
	/// Class with static methods for printing macros.
	/// </summary>
	static class MacroPrinter
	{
		#region Private data members
		private static bool s_firstPage;
		private static int s_lineNumber;
		private static string s_header;
		private static IList<string> s_lines;
		private static Font s_font;
		private static PrintDocument s_document;
		private static bool s_initialized;
		#endregion

		#region Private methods
		/// <summary>
		/// Initialize the font and the <see cref="PrintDocument"/>
		/// </summary>
		private static void Initialize()
		{
			s_font = new Font("Courier New", 10);
			s_document = new PrintDocument();
			s_document.PrintPage += PrintPage;
			s_initialized = true;
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Print the specified <see cref="ArcPlusMacro"/>.
		/// </summary>
		/// <param name="settings">The print settings to use when printing.</param>
		/// <param name="lines">The lines representing the <see cref="ArcPlusMacro"/>.</param>
		/// <param name="header">The header text.</param>
		public static void Print(PrinterSettings settings, IList<string> lines, string header)
		{
			// The font and document are created once and reused by every later call; the static
			// state allows one print job at a time.
			if (!s_initialized)
				Initialize();
			s_firstPage = true;
			s_lineNumber = 0;
			s_header = header;
			s_lines = lines;
			s_document.PrinterSettings = settings;
			s_document.Print();
		}

		/// <summary>
		/// A page to print.
		/// </summary>
		private static void PrintPage(object sender, PrintPageEventArgs e)
		{
			float y = e.MarginBounds.Top;
			// Number of whole lines that fit between the margins, e.g. a 900-unit margin height
			// with 15-unit lines gives 60.
			int linesToPrint = (int)Math.Floor((float)e.MarginBounds.Height / s_font.GetHeight(e.Graphics));
			bool lastPage = true;
			///Write the header on the first page.
			if (s_firstPage)
			{
				// The header and the blank line after it take two line heights.
				e.Graphics.DrawString(s_header, s_font, Brushes.Black, e.MarginBounds.Left, y);
				y += s_font.GetHeight(e.Graphics) * 2;
				linesToPrint -= 2;
			}
			///For the appropriate number of lines, write the macro lines
			for(int i = 0; i < linesToPrint && s_lineNumber < s_lines.Count; i++)
			{
				e.Graphics.DrawString(s_lines[s_lineNumber], s_font, Brushes.Black, e.MarginBounds.Left, y);
				y += s_font.GetHeight(e.Graphics);
				// The increment happens before the comparison, so lastPage becomes true right
				// after the final line is drawn and printing stops there.
				if (lastPage = ++s_lineNumber == s_lines.Count)
					break;
			}
			//Set a trigger for more pages if necessary
			e.HasMorePages = !lastPage;
			// Cleared so later pages of the same print job skip the header; Print sets it again
			// for each new job.
			s_firstPage = false;
		}
		#endregion
	}
}
