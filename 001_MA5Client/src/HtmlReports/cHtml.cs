using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HtmlReports
{
    public class cHtml
    {
        // objects
        public clsTable Table;
        public clsAdd Add;

        // variables
        private string mstrFile = "", mstrSource = "";
        private bool mbolCreatingTable = false;
        public clsColor BackColor = new clsColor();

        // constructor
        public cHtml()
        {
            Table = new clsTable( this );
            Add = new clsAdd( this );

            BackColor.color = Color.Transparent;
        }

        //---------------------------------
        // Methods
        //---------------------------------

        /// <summary>
        /// Adds a picture to the current page
        /// </summary>
        /// <param name="strPicFile">Name of the image file, including the path
        /// Su npn;mbre dr archivo de imagen, incluyendo la ruta de acceso</param>
        public void Add_Pic(string strPicFile)
        {
            Add.Start();
            Add.Picture( strPicFile );
            Add.End();
        }

        /// <summary>
        /// Add text to the report using the format properties.
        /// Agrega texto al informe utilizando las propiedades de formato.
        /// </summary>
        /// <param name="strText">text to be added to the report / texto que ha de ser
        /// añadido al informe</param>
        /// <param name="bolBold">true: the text is in bold / true: el texto está en negrita</param>
        /// <param name="intSize">0: normal, 1: big, 2: bigger</param>
        /// <param name="colForeColor">the forecolor of the text
        /// el texto de forecolor</param>
        public void Add_Text(string strText, bool bolBold, int intSize, Color colForeColor)
        {
            // Windows line breaks become <br /> so they show in the HTML; a lone "\n" is left as
            // is and renders as a space.
            strText = strText.Replace( "\r\n", "<br />" );
            Add.Start();
            Add.font.Bold = bolBold;
            Add.font.SizeIncrease = intSize;
            Add.font.ForeColor.color = colForeColor;
            Add.Text( strText );
            Add.End();
        }

        /// <summary>
        /// Starts a table
        /// Inicia una tabla
        /// </summary>
        /// <param name="bolHeading">true: it is a heading table / true: se trata de una tabla de encabezado</param>
        public void Add_TableStart(bool bolHeading)
        {
            Table.TableStart(bolHeading);
        }

        /// <summary>
        /// Finishes the current table.
        /// Termina la tabla actual.
        /// </summary>
        public void Add_TableEnd()
        {
            Table.TableEnd();
        }

        /// <summary>
        /// Add a table row (array)
        /// Añadir una tabla de filas (matriz)
        /// </summary>
        /// <param name="strData">array of text
        /// Série de texto</param>
        /// <param name="intWidth">array of ints containing the widths used by the
        /// cells
        /// conjunto de ints que contiene el ancho de la utilizado por la
        /// celdas</param>
        /// <param name="bolBold">text is bold / el texto está en negrita</param>
        /// <param name="intSize">0: normal, 1: big, 2: bigger</param>
        /// <param name="colForeColor">Foreground color of the row default: Black
        /// Color de primer plano por defecto la fila: Negro</param>
        /// <param name="colBackColor">Background color of the row default: White
        /// Color de fondo de la fila de forma predeterminada: Blanco</param>
        public void Add_TableRow(string[] strData, int[] intWidth, bool bolBold, int intSize, Color colForeColor, Color colBackColor)
        {
            // A row is written only when there is one width per cell and at least one cell;
            // otherwise nothing is emitted and no error is raised.
            if (strData.Length == intWidth.Length && strData.Length > 0)
            {
                int intPos;
                Add.font.Bold = bolBold;
                Add.font.SizeIncrease = intSize;
                Add.font.ForeColor.color = colForeColor;
                // The row colour stays set on Table.BackColor after this call and applies to any
                // later cells until changed.
                Table.BackColor.color = colBackColor;

                Table.RowStart();
                for (intPos = 0; intPos < strData.Length; intPos++)
                {
                    Table.CellStart( intWidth[intPos] );
                    // The caller's array is changed in place by this replacement.
                    strData[intPos] = strData[intPos].Replace( "\r\n", "<br />" );
                    Add.Text( strData[intPos] );
                    Table.CellEnd();
                }
                Table.RowEnd();
            }
        }

        /// <summary>
        /// Add a table row (string value)
        /// <param name="bolBold">text is bold / el texto está en negrita</param>
        /// <param name="intSize">0: normal, 1: big, 2: bigger</param>
        /// <param name="colForeColor">Foreground color of the row default: Black</param>
        /// <param name="colBackColor">Background color of the row default: White</param>
        /// </summary>
        public void Add_TableRow(string strData, bool bolBold, int intSize,
                                 Color colForeColor, Color colBackColor)
        {
            // An empty string writes no row at all.
            if (strData.Length > 0)
            {
                strData = strData.Replace( "\r\n", "<br />" );
                Add.font.Bold = bolBold;
                Add.font.SizeIncrease = intSize;
                Add.font.ForeColor.color = colForeColor;
                Table.BackColor.color = colBackColor;

                Table.RowStart();
                Table.CellStart();
                Add.Text( strData );
                Table.CellEnd();
                Table.RowEnd();
            }
        }

        /// <summary>
        /// Creates an html report with a title, a header with the report titles and each of the report
        /// lines with alternating row color
        /// Crea un informe html con un título, una cabecera con los títulos del informe y cada una de las
        /// líneas de informe con colores de fila alternos
        /// <param name="strHtmlFile">Html report file to be created</param>
        /// <param name="strTitle">Title of report / Título del informe</param>
        /// <param name="aryHeads">Column names: ArrayList of TableHeaderStruct</param>
        /// <param name="aryData">Array Report Line (array of string)</param>
        /// <param name="RowBackColor">Color for every other report lines /
        /// Color para cada dos líneas de informe</param>
        /// </summary>
        public void CreateReport(string strHtmlFile, string strTitle, ArrayList aryHeads,
                                 ArrayList aryData, Color RowBackColor)
        {
            TableHeaderStruct aryHead;
            bool bolToogleRowColor;
            string[] ary;
            int a, b;

            // Creates the report table
            // Crear la tabla del informe
            Clear();
            File = strHtmlFile;
            PageStart( strTitle );

            // Prints the Title of the report, from the class properties
            // Muestra el título del Informe, de las propiedades de la clase
            Add_TableStart( true );
            // The title is a one-cell heading table: white bold text, size step 2, on red.
            Add_TableRow( strTitle, true, 2, System.Drawing.Color.White, System.Drawing.Color.Red );
            Add_TableEnd();
            // The title's red stays on Table.BackColor; the data table starts from none.
            Table.BackColor.color = Color.Transparent;
            // These font settings carry into the column headers and data rows below, since
            // Add.Text reads them at write time.
            Add.font.Bold = true;
            Add.font.SizeIncrease = 0;
            Add.font.ForeColor.color = Color.Black;

            // Prints the headers of the report, from the class properties
            // Muestra los encabezados del informe, de las propiedades de la clase
            Table.TableStart( false );
            Table.RowStart();
            for(a = 0; a < aryHeads.Count; a++)
            {
                aryHead = (TableHeaderStruct) aryHeads[a];
                // Each header cell takes its own background colour and width from its
                // TableHeaderStruct.
                Table.BackColor.color = aryHead.BackColor;
                Table.CellStart(aryHead.Width);
                Add.Text(aryHead.Name);
                Table.CellEnd();
            }
            Table.RowEnd();

            // Prints the lines of the report, from the class properties
            // Muestra las líneas del informe, de las propiedades de la clase
            bolToogleRowColor = true;
            for(a = 0; a < aryData.Count; a++)
            {
                ary = (string[]) aryData[a];
                Table.RowStart();
                for(b = 0; b < ary.Length; b++)
                {
                    // Every cell of a row takes the row's colour; the toggle flips once a row.
                    if (bolToogleRowColor)
                    {
                        Table.BackColor.color = Color.White;
                    }
                    else
                    {
                        Table.BackColor.color = RowBackColor;
                    }
                    Table.CellStart();
                    Add.Text(ary[b]);
                    Table.CellEnd();
                }
                bolToogleRowColor = !bolToogleRowColor;
                Table.RowEnd();
            }

            // Prints the end of the page, from the class properties
            // Muestra el final de la página, de las propiedades de la clase
            PageEnd();
            // The report is saved but not opened; call Show to open it.
            Save();
        }

        /// <summary>
        /// Start creating an html file.
        /// Comience la creación de un archivo html.
        /// </summary>
        /// <param name="strPageTitle"> page title / título de la página</param>
        public void PageStart(string strPageTitle)
        {
            // (char)34 is the double quote used around attribute values.
            String str34 = (char)34 + "";
            Process currentpr = Process.GetCurrentProcess();

            mstrSource = "<html>\r\n" + "<head>\r\n" + "<title>" + strPageTitle + "</title>\r\n" + "<meta name=" + str34 + "GENERATOR" + str34 + " content=" + str34 + "Contoso Labs - " + currentpr.ProcessName + str34 + ">\r\n" + "</head>\r\n";

            // A transparent page colour means no bgcolor attribute is written.
            if (BackColor.color == Color.Transparent)
            {
                mstrSource = mstrSource + "<body>\r\n\r\n";
            }
            else
            {
                mstrSource = mstrSource + "<body bgcolor=" + str34 + BackColor.RGB_HexCode() + str34 + ">\r\n\r\n";
            }
        }

        /// <summary>
        /// Ends creating a html file.
        /// Termina la creación de un archivo html.
        /// </summary>
        public void PageEnd()
        {
            mstrSource = mstrSource + "\r\n</body>\r\n" + "</html>\r\n";
        }

        /// <summary>
        /// Removes the content of the report
        /// remover el contenido del informe
        /// </summary>
        public void Clear()
        {
            mstrSource = "";
        }

        /// <summary>
        /// Source html code
        /// Código fuente html
        /// </summary>
        public string Source
        {
            get { return mstrSource; }
            set { mstrSource = value; }
        }

        /// <summary>
        /// Html File
        /// </summary>
        public string File
        {
            get { return mstrFile; }
            set { mstrFile = value; }
        }

        /// <summary>
        /// Saves the report to the specified file in File
        /// </summary>
        public void Save()
        {
            FileInfo MyFile;

            // A failure while saving reaches the caller; nothing is written when the target folder
            // does not exist.
            try
            {
                MyFile = new FileInfo(mstrFile);
                if (Directory.Exists(MyFile.DirectoryName))
                {
                    using (StreamWriter cout = new StreamWriter(MyFile.FullName, false))
                    {
                        cout.Write(mstrSource);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the report file with its associated program
        /// </summary>
        public void Show()
        {
            FileInfo MyFile;

            try
            {
                MyFile = new FileInfo(mstrFile);
                if (Directory.Exists(MyFile.DirectoryName))
                {
                    // Opens the file with whatever program Windows has associated with its
                    // extension; errors are swallowed.
                    Process.Start(MyFile.FullName);
                }
            }
            catch {}
        }

        public bool CreatingTable
        {
            get { return mbolCreatingTable; }
            set { mbolCreatingTable = value; }
        }

        //---------------------------------
        // Public Structures
        //---------------------------------

        /*
         *  Name    :   TableHeaderStruct
         *  Date    :   14/03/2007
         *  Purpose :   Provides the class Report with a new data type that contains the
         *              data needed for each header
         *  Remarks :
         * */
        /// <summary>
        /// Colección de datos necesarios para la creación del informe
        /// </summary>
        public struct TableHeaderStruct
        {
            public string Name;
            public int    Width;
            public Color  BackColor;
        }

        //---------------------------------
        // Subclasses
        //---------------------------------

        //***************************************************************************
        //* COLOR
        //*
        //* Provides the functions and metotds for colors
        //***************************************************************************

        /*
         *  Name    :   clsColor
         *  Date    :   14/03/2007
         *  Purpose :   Class with the functions and metotds for colors
         *  Remarks :   
         * */
        /// <summary>
        /// Variable con las funciones y los métodos para la color
        /// </summary>
        public class clsColor
        {
            private Color MyColor = Color.Transparent;

            public clsColor(){}

            public System.Drawing.Color color
            {
                get { return MyColor; }
                set { MyColor = value; }
            }

            public string RGB_HexCode()
            {
                // Alpha is ignored, e.g. Color.Red gives "#FF0000" and Color.Transparent gives
                // "#FFFFFF".
                string strColorCode = "#" +
                    string.Format("{0:x2}", color.R).ToUpper() +
                    string.Format("{0:x2}", color.G).ToUpper() +
                    string.Format("{0:x2}", color.B).ToUpper()
                    ;
                return strColorCode;
            }
        }

        //***************************************************************************
        //* ALIGNMENT
        //*
        //* Provides the functions and metotds for text alignment
        //***************************************************************************

        /*
         *  Name    :   clsAlignment
         *  Date    :   14/03/2007
         *  Purpose :   Class with the functions and metotds for text alignment
         *  Remarks :   
         * */
        /// <summary>
        /// Variable with the methods for text alignment
        /// </summary>
        public class clsAlignment
        {
            private bool    mbolLeft = true, mbolCenter = false, mbolRight = false;

            public clsAlignment(){}

            public bool Left
            {
                get { return mbolLeft; }
                // Setting one alignment to true clears the other two; setting it to false sets
                // both others true, which GetAlignmentCode then reads as Center.
                set
                {
                    mbolLeft = value;
                    mbolCenter = !value;
                    mbolRight = !value;
                }
            }

            public bool Center
            {
                get { return mbolCenter; }
                set
                {
                    mbolLeft = !value;
                    mbolCenter = value;
                    mbolRight = !value;
                }
            }

            public bool Right
            {
                get { return mbolRight; }
                set
                {
                    mbolLeft = !value;
                    mbolCenter = !value;
                    mbolRight = value;
                }
            }

            /*
             *  Name    :   GetAlignmentCode
             *  Date    :   14/03/2007
             *  Purpose :   Returns the code for text alignment
             *  Remarks :   HTML format
             * */
            /// <summary>
            /// Returns the code for text alignment
            /// </summary>
            /// <returns> A html command </returns>
            public string GetAlignmentCode()
            {
                string strAlign = "";
                string str34 = (char) 34 + "";

                // Center is tested first, so it wins when more than one flag is set.
                if (Center)
                {
                    strAlign = "align=" + str34 + "center" + str34;
                }
                else if (Right)
                {
                    strAlign = "align=" + str34 + "right" + str34;
                }
                else
                {
                    strAlign = "align=" + str34 + "left" + str34;
                }
                return strAlign;
            }
        }

        //***************************************************************************
        //* FONT
        //*
        //* Provides the functions and metotds for fonts
        //***************************************************************************

        /*
         *  Name    :   clsFont
         *  Date    :   14/03/2007
         *  Purpose :   Class with the functions and metotds for fonts
         *  Remarks :   
         * */
        /// <summary>
        /// Variable with the methods for fonts
        /// </summary>
        public class clsFont
        {
            private bool mbolBold = false, mbolItalics = false, mbolUnderline = false;
            public  clsColor ForeColor = new clsColor();
            private string strName = "";
            private int    intSizeIncrease = 0;

            public clsFont()
            {
                ForeColor.color = Color.Black;
            }

            public bool Italics
            {
                get { return mbolItalics; }
                set { mbolItalics = value; }
            }

            public bool Bold
            {
                get { return mbolBold; }
                set { mbolBold= value; }
            }

            public bool Underline
            {
                get { return mbolUnderline; }
                set { mbolUnderline = value; }
            }

            public string Name
            {
                get { return strName; }
                set { strName = value; }
            }

            public int SizeIncrease
            {
                get { return intSizeIncrease; }
                set { intSizeIncrease = value; }
            }

            /*
             *  Name    :   Reset
             *  Date    :   14/03/2007
             *  Purpose :   Resets the properties to their defaults
             *  Remarks :   
             * */
            /// <summary>
            /// Restablece las opciones de fuente a sus valores predeterminados
            /// </summary>
            public void Reset()
            {
                ForeColor.color = Color.Black;
                Name = "";
                Bold = false;
                Italics = false;
                Underline = false;
                SizeIncrease = 0;
            }
        }

        //***************************************************************************
        //* ADD
        //*
        //* Provides the Add functions
        //***************************************************************************

        /*
         *  Name    :   clsAdd
         *  Date    :   14/03/2007
         *  Purpose :   Class with the functions and metotds for Add
         *  Remarks :   
         * */
        /// <summary>
        /// Class with the functions and metotds for Add
        /// </summary>
        public class clsAdd
        {
            //***************************************************************************
            //* Variables
            //***************************************************************************

            public cHtml    html;
            public clsFont      font        = new clsFont();
            public clsAlignment alignment   = new clsAlignment();

            //***************************************************************************
            //* Class functions and methods
            //***************************************************************************

            // Constructor
            public clsAdd( cHtml MyHtml )
            {
                html = MyHtml;
            }

            /*
             *  Name    :   FormatText
             *  Date    :   14/03/2007
             *  Purpose :   Formats the text to be added to the report with the format requested
             *  Remarks :   
             * */
            /// <summary>
            /// Formats the text to be added to the report with the format requested
            /// Da formato al texto que ha de ser añadido al informe con el formato solicitado
            /// </summary>
            /// <param name="strText">Text</param>
            /// <returns>The new formated text</returns>
            private string FormatText(string strText)
            {
                string strStart = "";
                string str34 = (char) 34 + "";
                int intQty = 0;

                // Each step of SizeIncrease wraps the text in one more <big>; zero or negative
                // values add none.
                for(intQty = 0; intQty < font.SizeIncrease; intQty++)
                {
                    strText = "<big>" + strText + "</big>";
                }

                if (font.Underline)
                {
                    strText = "<u>" + strText + "</u>";
                }

                if (font.Italics)
                {
                    strText = "<em>" + strText + "</em>";
                }

                if (font.Bold)
                {
                    strText = "<strong>" + strText + "</strong>";
                }

                // Black is treated as the default, so black text gets no color attribute; a <font>
                // tag is written only for a face name or a non-black colour.
                if (font.Name != "" || font.ForeColor.color != Color.Black)
                {
                    strStart = "<font";
                    if (font.Name != "")
                    {
                        strStart = strStart + " face=" + str34 + font.Name + str34;
                    }
                    if (font.ForeColor.color != Color.Black)
                    {
                        strStart = strStart + " color=" + str34 + font.ForeColor.RGB_HexCode() + str34;
                    }
                    strStart = strStart + ">";
                    strText = strStart + strText + "</font>";
                }

                return strText;
            }

            private string AddLinkCode(string strText, string strLink)
            {
                string str34 = (char) 34 + "";

                // An empty link leaves the text unwrapped.
                if (strLink != "")
                {
                    strText = "<a href=" + str34 + strLink + str34 + ">" + strText + "</a>";
                }
                return strText;
            }

            /*
             *  Name    :   Picture
             *  Date    :   14/03/2007
             *  Purpose :   Add picture
             *  Remarks :   
             * */
            /// <summary>
            /// Add picture
            /// </summary>
            /// <param name="strFile">Photo file</param>
            /// <param name="strLink">Link if any</param>
            public void Picture(string strFile, string strLink)
            {
                String str34 = (char) 34 + "";
                string strText;

                // The file path goes into src as given, without escaping.
                strText ="<img src=" + str34 + strFile + str34 + ">";
                strText = AddLinkCode(strText, strLink);
                html.Source = html.Source + strText;
            }

            /// <summary>
            /// See above
            /// </summary>
            public void Picture(string strFile)
            {
                Picture (strFile, "");
            }

            /*
             *  Name    :   Text
             *  Date    :   14/03/2007
             *  Purpose :   Add text
             *  Remarks :   
             * */
            /// <summary>
            /// Add text with link if provided
            /// </summary>
            /// <param name="strText">Text</param>
            /// <param name="strLink">Link</param>
            public void Text(string strText, string strLink)
            {
                String str34 = (char) 34 + "";

                strText = FormatText(strText);
                strText = AddLinkCode(strText, strLink);
                html.Source = html.Source + strText;
            }

            /// <summary>
            ///  See above
            /// </summary>
            public void Text(string strText)
            {
                Text(strText, "");
            }

            /*
             *  Name    :   EmptyLine
             *  Date    :   14/03/2007
             *  Purpose :   Add empty line
             *  Remarks :   
             * */
            /// <summary>
            /// Add empty line
            /// </summary>
            public void EmptyLine()
            {
                html.Source = html.Source + "<p>&nbsp;</p>\r\n";
            }

            /// <summary>
            /// Add more than one empty line
            /// </summary>
            public void EmptyLine(int intQty)
            {
                for(int i=0; i < intQty; i++)
                {
                    EmptyLine();
                }
            }

            /*
             *  Name    :   Start
             *  Date    :   14/03/2007
             *  Purpose :   Starts the report line
             *  Remarks :   
             * */
            /// <summary>
            /// Starts the report line
            /// </summary>
            public void Start()
            {
                // Inside a table the paragraph is indented for readability only.
                if (html.CreatingTable)
                {
                    html.Source = html.Source + "         ";
                }

                // Left alignment writes a plain <p>, since left is the default.
                if (alignment.Left)
                {
                    html.Source = html.Source + "<p>";
                }
                else
                {
                    html.Source = html.Source + "<p " + alignment.GetAlignmentCode() + ">";
                }
            }

            /// <summary>
            /// Ends the report line
            /// </summary>
            public void End()
            {
                html.Source = html.Source + "</p>\r\n";
            }
        }

        //***************************************************************************
        //* TABLE
        //*
        //* Provides the Table functions
        //***************************************************************************

        /*
         *  Name    :   clsTable
         *  Date    :   14/03/2007
         *  Purpose :   Class with the functions and metotds for Table
         *  Remarks :   
         * */
        /// <summary>
        /// Class with the functions and metotds for Table
        /// </summary>
        public class clsTable
        {
            //***************************************************************************
            //* Variables
            //***************************************************************************
            
            private cHtml       html;
            public clsAlignment Alignment = new clsAlignment();
            public clsColor     BackColor = new clsColor();
            public clsColor     BorderColor = new clsColor();
            public clsColor     BorderLightColor = new clsColor();
            public clsColor     BorderDarkColor = new clsColor();
            public  enum eCellVertAlign
            {
                top,
                middle,
                baseline,
                bottom
            }
            public eCellVertAlign CellVertAlign = eCellVertAlign.middle;
            private int       mintBorderSize = 0;
            private int   mintCellPadding = 1;
            private int   mintCellSpacing = 2;

            //***************************************************************************
            //* Functions and Methods
            //***************************************************************************

            // constructor
            public clsTable(cHtml MyHtml)
            {
                html = MyHtml;
                BackColor.color = Color.Transparent;
                BorderColor.color = Color.Transparent;
                BorderLightColor.color = Color.Transparent;
                BorderDarkColor.color = Color.Transparent;
            }

            public int BorderSize
            {
                get { return mintBorderSize; }
                set { mintBorderSize = value; }
            }

            public int CellPadding
            {
                get { return mintCellPadding; }
                set { mintCellPadding = value; }
            }

            /*
             *  Name    :   TableStart
             *  Date    :   14/03/2007
             *  Purpose :   Starts a Table on the actual report
             *  Remarks :   
             * */
            /// <summary>
            /// Starts a Table on the actual report
            /// </summary>
            /// <param name="bolHeader"> true if it is a header /true si es un encabezado</param>
            public void TableStart(bool bolHeader)
            {
                String str34 = (char) 34 + "";

                // While this flag is set, Add.Start indents paragraphs; TableEnd clears it.
                html.CreatingTable = true;

                // Header tables span the full width with no border; every table opens in a <div>,
                // which TableEnd closes.
                if (!bolHeader)
                {
                    html.Source = html.Source + 
                        "\r\n" +
                        "<div " + Alignment.GetAlignmentCode() + ">\r\n" +
                        "<table border=" + str34 + mintBorderSize + str34 + " bgcolor=" + BackColor.RGB_HexCode() +
                        " cellspacing=" + str34 + mintCellSpacing + str34 +
                        " cellpadding=" + str34 + mintCellPadding + str34 +
                        " bordercolor=" + str34 + BorderColor.RGB_HexCode() + str34 +
                        " bordercolorlight=" + str34 + BorderLightColor.RGB_HexCode() + str34 +
                        " bordercolordark=" + str34 + BorderDarkColor.RGB_HexCode() + str34 +
                        ">\r\n";
                }
                else
                {
                    html.Source = html.Source + "\r\n" + "<div>\r\n" +
                        "<table width=" + str34 + "100%" + str34 +
                        " border=" + str34 + "0" + str34 +
                        " bgcolor=" + BackColor.RGB_HexCode() +
                        ">\r\n";
                }
            }

            /// <summary>
            /// Ends a Table on the actual report
            /// </summary>
            public void TableEnd()
            {
                html.Source = html.Source + "</table>\r\n</div>\r\n\r\n";
                html.CreatingTable = false;
            }

            /// <summary>
            /// Starts a new row
            /// </summary>
            public void RowStart()
            {
                html.Source = html.Source + "   <tr>\r\n";
            }

            /// <summary>
            /// Ends a row
            /// </summary>
            public void RowEnd()
            {
                html.Source = html.Source + "   </tr>\r\n";
            }

            ///<summary>
            /// Starts a Cell on the actual report
            /// Inicia una celda en el informe actual
            ///</summary>
            ///<param name="intWidth">Cell width/Ancho de la celda</param>
            public void CellStart(int intWidth)
            {
                String str34 = (char) 34 + "";

                html.Source = html.Source + "      <td";
                // A width of 0 or less writes no width attribute, letting the browser size the
                // cell.
                if (intWidth > 0)
                {
                    html.Source = html.Source + " width=" + str34 + intWidth + str34;
                }
                if (BackColor.color != Color.Transparent)
                {
                    html.Source = html.Source + " bgcolor=" + str34 + BackColor.RGB_HexCode() + str34;
                }
                // middle is the HTML default, so valign is written only for other values, using
                // the enum name as the attribute value.
                if (CellVertAlign != eCellVertAlign.middle)
                {
                    html.Source = html.Source + " valign=\"" + CellVertAlign  + "\"";
                }
                html.Source = html.Source + ">";
                // A non-left alignment opens a <p> here that CellEnd never closes; the browser
                // closes it at </td>.
                if (!Alignment.Left)
                {
                    html.Source = html.Source + "<p " + Alignment.GetAlignmentCode() + ">";
                }
                html.Source = html.Source + "\r\n";
            }

            /// <summary>
            /// Creates a cell on the actual report
            /// </summary>
            public void CellStart()
            {
                CellStart(0);
            }

            /// <summary>
            /// Finishes the cell on the actual report
            /// </summary>
            public void CellEnd()
            {
                html.Source = html.Source + "      </td>\r\n";
            }
        }
    }
}
