/*
 * Builds an HTML page as one string in memory and writes it to a file. cHtml keeps the markup in
 * Source, and its nested clsAdd and clsTable objects append paragraphs, text, pictures, tables,
 * rows and cells to that same string through a back-reference to their owner. Font settings on Add
 * and the background on Table stay set between calls, so each call's output depends on what
 * earlier calls left behind. Callers go PageStart, then matching table/row/cell starts and ends,
 * then PageEnd and Save; CreateReport runs that whole sequence, and Show opens the saved file with
 * its associated program.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace HtmlReports
{
	public class cHtml
	{
		#region properties

		#region Table
		/// <summary>
		/// Created in the constructor with a reference to this object, so everything it writes
		/// lands in this object's Source.
		/// </summary>
		public cHtml.clsTable Table;
		#endregion
		#region Add
		public cHtml.clsAdd Add;
		#endregion
		#region File
		private string mstrFile = "";
		#endregion
		#region Source
		private string mstrSource = "";
		#endregion
		
		#region BackColor
		/// <summary>
		/// Read only by PageStart; left Transparent, the body tag gets no bgcolor, so set it before
		/// PageStart.
		/// </summary>
		public cHtml.clsColor BackColor = new cHtml.clsColor();
		#endregion
		#region CreatingTable
		/// <summary>
		/// Set by TableStart and cleared by TableEnd; Add.Start reads it only to indent paragraphs
		/// written inside a table.
		/// </summary>
		private bool mbolCreatingTable = false;
		#endregion

		#endregion
		# region constructors

		public cHtml()
		{
			Table = new cHtml.clsTable(this);
			Add = new cHtml.clsAdd(this);
			BackColor.color = System.Drawing.Color.Transparent;
		}

		#endregion
		# region methods

		public void Add_Pic( string strPicFile )
		{
			Add.Start();
			Add.Picture( strPicFile );
			Add.End();
		}

		#region Add_Text
		/// <summary>
		/// Each "\r\n" becomes a line break, but the text is otherwise inserted as given, so markup
		/// in it is kept. The font values set here stay on Add.font and carry into later Add.Text
		/// calls.
		/// </summary>
		public void Add_Text( string strText , bool bolBold , int intSize , System.Drawing.Color colForeColor )
		{
			strText = strText.Replace( "\r\n" , "<br />" );
			Add.Start();
				Add.font.Bold = bolBold;
				Add.font.SizeIncrease = intSize;
				Add.font.ForeColor.color = colForeColor;
			Add.Text( strText );
			Add.End();
		}
		#endregion

		public void Add_TableStart( bool bolHeading )
		{
			Table.TableStart( bolHeading );
		}

		public void Add_TableEnd()
		{
			Table.TableEnd();
		}

		/// <summary>
		/// Writes one row and must sit between Add_TableStart and Add_TableEnd. If the two arrays
		/// differ in length or are empty, nothing is written (3 texts with 2 widths gives no row).
		/// The line-break replacement is stored back into the caller's strData array, and the cell
		/// background stays on Table.BackColor afterwards.
		/// </summary>
		public void Add_TableRow( string[] strData , int[] intWidth , bool bolBold , int intSize , System.Drawing.Color colForeColor , System.Drawing.Color colBackColor )
		{
			if( strData.Length != intWidth.Length || strData.Length <= 0 )
				return;
			
			Add.font.Bold = bolBold;
			Add.font.SizeIncrease = intSize;
			Add.font.ForeColor.color = colForeColor;
			Table.BackColor.color = colBackColor; 

			Table.RowStart();

			for( int i = 0 ; i < strData.Length ; i++ )
			{
				Table.CellStart(intWidth[i]);
					strData[i] = strData[i].Replace( "\r\n" , "<br />" );
					Add.Text( strData[i] );
				Table.CellEnd();
			}	

			Table.RowEnd();
		}

		/// <summary>
		/// Writes a single full-row cell; an empty string writes nothing and a null string throws
		/// when its Length is read.
		/// </summary>
		public void Add_TableRow( string strData , bool bolBold , int intSize , System.Drawing.Color colForeColor , System.Drawing.Color colBackColor )
		{
			if( strData.Length <= 0 )
				return;
			
			strData = strData.Replace( "\r\n" , "<br />" );
			
			Add.font.Bold = bolBold;
			Add.font.SizeIncrease = intSize;
			Add.font.ForeColor.color = colForeColor;
			Table.BackColor.color = colBackColor; 

			Table.RowStart();
				Table.CellStart();
					Add.Text( strData  );
				Table.CellEnd();
			Table.RowEnd();
		}



		/// <summary>
		/// The banner and header text is entity-encoded here, unlike Add_Text. aryHeads must hold
		/// TableHeaderStruct values and aryData string[] rows, or the casts throw. Bold, size 0 and
		/// black are set once before the headers and never reset, so data cells are bold too.
		/// </summary>
		public void CreateReport( string strHtmlFile , string strTitle , ArrayList aryHeads , ArrayList aryData , System.Drawing.Color RowBackColor )
		{
			Clear();
			File = strHtmlFile;
			PageStart( strTitle );

			Add_TableStart(true);
			Add_TableRow( EncodeText( strTitle )  , true , 2 , Color.White , Color.Red);
			Add_TableEnd();
			// The banner's red stays on Table.BackColor; the data table starts from none.
			Table.BackColor.color = Color.Transparent;

			Add.font.Bold = true;
			Add.font.SizeIncrease = 0;
			Add.font.ForeColor.color = Color.Black;

			Table.TableStart(false);
			Table.RowStart();

				// Create header row
				for( int i = 0 ; i < aryHeads.Count ; i++ )
				{
					// Each header cell takes its own background colour and width; a width of 0 or
					// less writes no width attribute.
					TableHeaderStruct tHead = ( TableHeaderStruct ) aryHeads[i];
					Table.BackColor.color = tHead.BackColor;
					Table.CellStart( tHead.Width );
						Add.Text( EncodeText( tHead.Name ) );
					Table.CellEnd();
				}

			Table.RowEnd();

			// Starting true makes row 0 white, row 1 RowBackColor, row 2 white, and so on.
			bool bRowAlternate = true;
			for( int i = 0 ; i < aryData.Count ; i++ )
			{
				// A row writes as many cells as its array holds, whether or not that matches the
				// header count.
				string[] strRow = ( string[] ) aryData[i];
				Table.RowStart();

				for( int x = 0 ; x < strRow.Length ; x++ )
				{
					// Every cell of a row takes the row's shade; the shade flips once a row.
					if( bRowAlternate )
						Table.BackColor.color = System.Drawing.Color.White;
					else
						Table.BackColor.color = RowBackColor;

					Table.CellStart();

						Add.Text( EncodeText( strRow[x] ) );

					Table.CellEnd();

				}

				bRowAlternate= !bRowAlternate;
				Table.RowEnd();
			}

			PageEnd();
			Save();
		}

		/// <summary>
		/// "&amp;" is replaced first so the entities made by the later replacements are not encoded
		/// again; "a&lt;b" becomes "a&amp;lt;b". Null is returned unchanged.
		/// </summary>
		private static string EncodeText( string strText )
		{
			if( strText == null )
				return strText;
			return strText.Replace( "&" , "&amp;" ).Replace( "<" , "&lt;" ).Replace( ">" , "&gt;" ).Replace( "\"" , "&quot;" ).Replace( "'" , "&#39;" );
		}


		/// <summary>
		/// Assigns Source rather than appending, so anything added before this call is discarded.
		/// The generator meta tag carries the running process's name.
		/// </summary>
		public void PageStart( string strPageTitle )
		{
			string strQ = '"'.ToString();
			Process procApp = Process.GetCurrentProcess(); 
			
			mstrSource = "<html>\r\n<head>\r\n<title>" + EncodeText( strPageTitle ) + "</title>\r\n" +
				"<meta name=" + strQ + "GENERATOR" + strQ + " content=" + strQ + "Sample Labs - " + procApp.ProcessName + strQ + ">\r\n" +
				"</head>\r\n";

			if( BackColor.color == Color.Transparent )
				mstrSource += "<body>\r\n\r\n" ;
			else
				mstrSource += "<body bgcolor=" + strQ + BackColor.RGB_HexCode() + strQ +">\r\n\r\n"; 
		}

		/// <summary>
		/// Only appends the closing tags; it does not check that PageStart ran.
		/// </summary>
		public void PageEnd()
		{
			mstrSource += "\r\n</body>\r\n</html>\r\n";
		}

		/// <summary>
		/// Empties the markup only; File, fonts, alignment and colours keep their values.
		/// </summary>
		public void Clear()
		{
			mstrSource = "";
		}
		#endregion

		#region Source
		public string Source
		{
			get { return mstrSource; }
			set { mstrSource = value; }
		}
		#endregion
		#region File
		public string File
		{
			get { return mstrFile; }
			set { mstrFile = value; }
		}
		#endregion

		/// <summary>
		/// Overwrites any existing file. If the target folder does not exist the method returns
		/// without writing, and the catch rethrows, so any exception (for example from an empty
		/// File path) reaches the caller unchanged.
		/// </summary>
		public void Save()
		{
			try 
			{
				FileInfo MyFileInfo = new FileInfo( mstrFile );

				// When the folder is missing nothing is written; a failed write reaches the
				// caller.
				if( Directory.Exists( MyFileInfo.DirectoryName ) == true )
				{
					using( StreamWriter MyWriter = new StreamWriter( ( MyFileInfo.FullName ) , false ) )
					{
						MyWriter.Write( mstrSource );
					}
				}
			}
			catch
			{
				throw;
			}
		}

		
		#region Show
		/// <summary>
		/// Does nothing if the folder is missing, and any exception from opening the file is
		/// swallowed.
		/// </summary>
		public void Show()
		{
			try 
			{
				FileInfo MyFileInfo = new FileInfo( mstrFile );
				
				if( Directory.Exists( MyFileInfo.DirectoryName ) == true )
				{
						Process.Start( MyFileInfo.FullName );
				}

			}

			catch{}
		}

		#endregion

		#region CreatingTable
		public bool CreatingTable
		{
			get { return mbolCreatingTable; }
			set { mbolCreatingTable = value; }
		}

		#endregion

		#region clsColor
		public class clsColor
		{
			private System.Drawing.Color MyColor = System.Drawing.Color.Transparent;

			public clsColor()
			{
			}

			#region color
			public System.Drawing.Color color
			{
				get { return MyColor; }
				set { MyColor = value; }
			}
			#endregion

			/// <summary>
			/// The alpha channel is ignored: Color.Red gives "#FF0000", and Color.Transparent,
			/// stored as white with zero alpha, gives "#FFFFFF".
			/// </summary>
			public string RGB_HexCode()
			{
				string theColor = "#" + String.Format("{0:x2}" , color.R).ToUpper() +
					String.Format("{0:x2}" , color.G).ToUpper() +
					String.Format("{0:x2}" , color.B).ToUpper();

				return theColor;
			}
		}
		#endregion

		#region clsAlignment
		/// <summary>
		/// The setters keep the three flags in step: setting one true clears the other two. Setting
		/// one false sets the other two true, so Left = false leaves both Center and Right true,
		/// and GetAlignmentCode then returns center.
		/// </summary>
		public class clsAlignment
		{
			private bool mbolLeft = true;
			private bool mbolCenter = false;
			private bool mbolRight = false;

			public clsAlignment()
			{
			}

			#region Left
			public bool Left
			{
				get { return mbolLeft; }
				set 
				{
					mbolLeft = value;
					mbolCenter = ! value;
					mbolRight = ! value;
				}
			}
			#endregion
			#region Center
			public bool Center
			{
				get { return mbolCenter; }
				set 
				{
					mbolLeft = ! value;
					mbolCenter = value;
					mbolRight = ! value;
				}
			}
			#endregion
			#region Right
			public bool Right
			{
				get { return mbolRight; }
				set 
				{
					mbolLeft = ! value;
					mbolCenter = ! value;
					mbolRight = value;
				}
			}
			#endregion

			/// <summary>
			/// Center is checked before Right, and left is the fallback when neither is set.
			/// </summary>
			public string GetAlignmentCode()
			{
				string strAlign = "";
				string strQuote = '"'.ToString();

				if( Center == true )
				{
					strAlign = "align=" + strQuote + "center" + strQuote;
				}

				else if( Right == true )
				{
					strAlign = "align=" + strQuote + "right" + strQuote;
				}

				else
				{
					strAlign = "align=" + strQuote + "left" + strQuote;
				}

				return strAlign;
			}
		}
		#endregion

		#region clsFont
		/// <summary>
		/// Black foreground counts as "no colour": FormatText writes a font tag only when the
		/// colour is not Black or a Name is set.
		/// </summary>
		public class clsFont
		{
			public cHtml.clsColor ForeColor = new cHtml.clsColor();

			private bool mbolBold = false;
			private bool mbolItalics = false;
			private bool mbolUnderline = false;
			private string mstrName = "";
			private int mintSizeIncrease = 0;


			public clsFont()
			{
				ForeColor.color = System.Drawing.Color.Black;
			}

			#region Italics
			public bool Italics
			{
				get { return mbolItalics; }
				set { mbolItalics = value; }
			}
			#endregion
			#region Bold
			public bool Bold
			{
				get { return mbolBold; }
				set { mbolBold = value; }
			}
			#endregion
			#region Underline
			public bool Underline
			{
				get { return mbolUnderline; }
				set { mbolUnderline = value; }
			}
			#endregion

			#region Name
			public string Name
			{
				get { return mstrName; }
				set { mstrName = value; }
			}
			#endregion
			#region SizeIncrease
			public int SizeIncrease
			{
				get { return mintSizeIncrease; }
				set { mintSizeIncrease = value; }
			}
			#endregion

			/// <summary>
			/// Restores the same values the constructor and field initialisers give.
			/// </summary>
			public void Reset()
			{
				ForeColor.color = System.Drawing.Color.Black;
				Name = "";
				Bold = false;
				Italics = false;
				Underline = false;
				SizeIncrease = 0;
			}

		}
		#endregion

		#region clsAdd
		public class clsAdd
		{
			public cHtml html;
			public cHtml.clsFont font = new cHtml.clsFont();
			public cHtml.clsAlignment alignment = new cHtml.clsAlignment();

			public clsAdd( cHtml MyHtml )
			{
				html = MyHtml;
			}

			/// <summary>
			/// Tags nest with big innermost and font outermost. For SizeIncrease 2, Bold and red,
			/// "x" becomes &lt;font
			/// color="#FF0000"&gt;&lt;strong&gt;&lt;big&gt;&lt;big&gt;x&lt;/big&gt;&lt;/big&gt;&lt;/strong&gt;&lt;/font&gt;.
			/// A size of 0 or less adds no big tags.
			/// </summary>
			private string FormatText( string strText )
			{
				string strReturn = "";
				string strQuote = '"'.ToString();

				// Format Size
				for( int i = 0 ; i < font.SizeIncrease ; i++ )
				{
					strText = "<big>" + strText + "</big>";
				}

				// Format underline
				if( font.Underline == true )
				{
					strText = "<u>" + strText + "</u>";
				}

				// Format Italics
				if( font.Italics == true )
				{
					strText = "<em>" + strText + "</em>";
				}

				// Format Bold
				if( font.Bold == true )
				{
					strText = "<strong>" + strText + "</strong>";
				}

				// Format Font
				if( font.Name != "" || font.ForeColor.color != System.Drawing.Color.Black )
				{
					strReturn = "<font";
					if( font.Name != "" )
						strReturn += " face=" + strQuote + font.Name + strQuote;

					if( font.ForeColor.color != System.Drawing.Color.Black )
						strReturn += " color=" + strQuote + font.ForeColor.RGB_HexCode() + strQuote;

					strReturn += ">";

					strText = strReturn + strText + "</font>";
				}
				return strText;
			}

			/// <summary>
			/// An empty link leaves the text unchanged; otherwise the link is placed in href
			/// exactly as given.
			/// </summary>
			private string AddLinkCode( string strText , string strLink )
			{
				string strQuote = '"'.ToString();

				// Format Link
				if( strLink != "" )
				{
					strText = "<a href=" + strQuote + ( strLink ) + strQuote + ">" + strText + "</a>";
				}

				return strText;
			}

			public void Picture( string strFile , string strLink )
			{
				string strQuote = '"'.ToString();
				string strText = "<img src=" + strQuote + ( strFile ) + strQuote + ">";
				strText = AddLinkCode( strText , strLink );

				html.Source += strText;
				
			}

			public void Picture( string strFile )
			{
				Picture( strFile , "" );
			}

			/// <summary>
			/// Formatting is applied before the link, so the anchor wraps the font and style tags.
			/// </summary>
			public void Text( string strText , string strLink )
			{
				string strQuote = '"'.ToString();

				strText = FormatText( strText );
				strText = AddLinkCode( strText , strLink );

				html.Source += strText;
			}


			public void Text( string strText )
			{
				Text( strText , "" );
			}

			public void EmptyLine()
			{
				html.Source += "<p>&nbsp;</p>\r\n";
			}

			/// <summary>
			/// A count of 0 or less adds nothing.
			/// </summary>
			public void EmptyLine( int intQty )
			{
				for( int i = 0 ; i < intQty ; i++ )
				{
					EmptyLine();
				}
			}

			/// <summary>
			/// Opens a paragraph that End closes, so the two must be called in pairs. Left
			/// alignment writes a bare &lt;p&gt;.
			/// </summary>
			public void Start()
			{
				if( html.CreatingTable == true )
				{
					html.Source += "         ";
				}

				if( alignment.Left == true )
					html.Source += "<p>";
				else
					html.Source += "<p " + ( alignment.GetAlignmentCode() ) + ">";
			}

			public void End()
			{
				html.Source += "</p>\r\n";
			}
		}
		#endregion

		#region clsTable
		/// <summary>
		/// Cell spacing is fixed at 2 because it has no setter; padding and border size can be
		/// changed.
		/// </summary>
		public class clsTable
		{
			private cHtml html;
			private int mintBorderSize = 0;
			private int mintCellPadding = 1;
			private int mintCellSpacing = 2;
			public cHtml.clsAlignment Alignment = new cHtml.clsAlignment();
			public cHtml.clsColor BackColor = new cHtml.clsColor();
			public cHtml.clsColor BorderColor = new cHtml.clsColor();
			public cHtml.clsColor BorderLightColor = new cHtml.clsColor();
			public cHtml.clsColor BorderDarkColor = new cHtml.clsColor();

			public clsTable( cHtml MyHtml )
			{
				html = MyHtml;
				BackColor.color = System.Drawing.Color.Transparent;
				BorderColor.color = System.Drawing.Color.Transparent;
				BorderLightColor.color = System.Drawing.Color.Transparent;
				BorderDarkColor.color = System.Drawing.Color.Transparent;
			}

			#region BorderSize
			public int BorderSize
			{
				get { return mintBorderSize; }
				set { mintBorderSize = value; }
			}
			#endregion
			#region CellPadding
			public int CellPadding
			{
				get { return mintCellPadding; }
				set { mintCellPadding = value; }
			}
			#endregion

			/// <summary>
			/// The heading variant is always full width with border 0 and ignores Alignment and the
			/// border colours. Both variants write BackColor as bgcolor even when it is
			/// Transparent, which gives #FFFFFF.
			/// </summary>
			public void TableStart( bool bolHeader )
			{
				string strQuote = '"'.ToString();

				html.CreatingTable = true;
				
				if( ! bolHeader )
					html.Source += "\r\n<div " + Alignment.GetAlignmentCode() + ">\r\n" +
						"<table border=" + strQuote + mintBorderSize.ToString() + strQuote + 
						" bgcolor=" + BackColor.RGB_HexCode() +   
						" cellspacing=" + strQuote + mintCellSpacing.ToString() + strQuote + 
						" cellpadding=" + strQuote + mintCellPadding.ToString() + strQuote + 
						" bordercolor=" + strQuote + BorderColor.RGB_HexCode() + strQuote + 
						" bordercolorlight=" + strQuote + BorderLightColor.RGB_HexCode() + strQuote + 
						" bordercolordark=" + strQuote + BorderDarkColor.RGB_HexCode() + strQuote + ">\r\n";
				else
					html.Source += "\r\n<div>\r\n<table width=" + strQuote  +"100%" + strQuote + " border=" + strQuote + "0" + strQuote + 
						" bgcolor=" + BackColor.RGB_HexCode() +">\r\n";
					
			}

			public void TableEnd()
			{
				// Every table, a heading table too, opens in a <div>.
				html.Source += "</table>\r\n</div>\r\n\r\n";
				html.CreatingTable = false;
			}

			public void RowStart()
			{
				html.Source += "   <tr>\r\n";
			}

			public void RowEnd()
			{
				html.Source += "   </tr>\r\n";
			}


			/// <summary>
			/// Width is written only when above 0, and bgcolor only when BackColor is not
			/// Transparent. A non-left Alignment adds an aligned &lt;p&gt; inside the cell.
			/// </summary>
			public void CellStart( int intWidth )
			{
				string strQuote = '"'.ToString();

				html.Source += "      <td";
				if( intWidth > 0 )
					html.Source += " width=" + strQuote + intWidth.ToString() + strQuote ;
				if( BackColor.color != System.Drawing.Color.Transparent )
					html.Source += " bgcolor=" + strQuote + BackColor.RGB_HexCode() + strQuote ;

				html.Source += ">";

				if( Alignment.Left == false )
					html.Source += "<p " + Alignment.GetAlignmentCode() + ">";


				html.Source += "\r\n";
			}

			public void CellStart()
			{
				CellStart( 0 );
			}

			public void CellEnd()
			{
				html.Source += "      </td>\r\n";
			}

		}
		#endregion

		/// <summary>
		/// CreateReport expects aryHeads to hold values of this type; Width and BackColor are
		/// applied to each header cell.
		/// </summary>
		public struct TableHeaderStruct
		{
			public string Name;
			public int Width;
			public System.Drawing.Color BackColor;
		}
		
	}
}
