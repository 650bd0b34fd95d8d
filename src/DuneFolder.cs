/*
 * Holds the settings of one folder layout text file as key=value fields, reads them from such a
 * file, writes them back, and builds those files for a TreeNode and its whole subtree.
 * GenererDuneFolders walks the tree depth first. Each node's FullPath is used as a directory,
 * children with ImageIndex 0 are recursed into before the parent is handled, and all other
 * children are counted as media entries. For each directory it loads the existing file or starts
 * from defaults plus any .Icon/.Background images found there, then overrides layout fields from
 * the media count and user settings and saves through Save. Each call then reports a column and
 * row count to its caller through ref parameters, guessed from the icon size, and the parent uses
 * its children's values to size its own grid.
 */
using System;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    /// <summary>
    /// One instance mirrors one settings file: each private field matches the key of the same name
    /// without the leading underscore, and Save writes it back under that key.
    /// </summary>
    class DuneFolder
    {
        /// <summary>
        /// String fields keep the raw text found after '=' in the file; int fields keep the parsed
        /// number. For Save, an empty or null string and a zero int both mean "not set", so such
        /// keys are left out of the written file.
        /// </summary>
        private string _icon_path;
        private string _icon_valign;
        private int _icon_dx;
        private int _icon_dy;
        private int _icon_scale_factor;
        private string _use_icon_view;
        private int _num_cols;
        private int _num_rows;
        private int _icon_top;
        private int _icon_bottom;
        private string _caption_font_size;
        private string _media_url;
        private string _background_path;
        private int _background_x;
        private int _background_y;
        private int _background_width;
        private int _background_height;
        private string _paint_captions;
        private string _paint_path_box;
        private string _paint_scrollbar;
        private string _paint_help_line;
        private string _paint_icon_selection_box;
        private string _paint_content_box_background;
        private int _content_box_x;
        private int _content_box_y;
        private int _content_box_width;
        private int _content_box_height;
        /// <summary>
        /// The four padding fields are written by Save but never parsed by the file constructor, so
        /// after a reload they are back to 0 until set again through their properties.
        /// </summary>
        private int _content_box_padding_left;
        private int _content_box_padding_right;
        private int _content_box_padding_top;
        private int _content_box_padding_bottom;
        private string _paint_icons;
        /// <summary>
        /// Like the padding fields, background_order is saved but not read back by the file
        /// constructor.
        /// </summary>
        private string _background_order;

        /// <summary>
        /// Starts every string at a concrete value rather than null, with top alignment, icon view
        /// "yes" and "normal" caption size. The padding fields are not assigned here and stay at
        /// the int default of 0.
        /// </summary>
        public DuneFolder() //Constructeur par défaut
        {
            _icon_path = "";
            _icon_valign = "top";
            _icon_dx = 0;
            _icon_dy = 0;
            _icon_scale_factor = 0;
            _use_icon_view = "yes";
            _num_cols = 0;
            _num_rows = 0;
            _icon_top = 0;
            _icon_bottom = 0;
            _caption_font_size = "normal";
            _media_url = "";
            _background_path = "";
            _background_x = 0;
            _background_y = 0;
            _background_width = 0;
            _background_height = 0;
            _paint_captions = "";
            _paint_path_box = "";
            _paint_scrollbar = "";
            _paint_help_line = "";
            _paint_icon_selection_box = "";
            _paint_content_box_background = "";
            _paint_icons = "";
            _background_order = "";
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one sets no defaults first. If the file is
        /// missing, every string field stays null and every int stays 0. When a key appears on
        /// several lines, the last one wins, because each line simply overwrites the field.
        /// </summary>
        public DuneFolder(string strPath) //Constructeur en fournissant un chemin pour le DuneFolder
        {
            if (File.Exists(strPath))
            {
                // The reader is closed explicitly after the loop. An exception thrown from
                // ReadLine would leave the loop before that Close call.
                StreamReader FLECT = File.OpenText(strPath);
                string strTemp = null;
                // Each line is tested against every key below in turn, so one line can set more
                // than one field if its text contains several key names.
                while ((strTemp = FLECT.ReadLine()) != null)
                {
                    // A key matches when its name appears anywhere in the line. The value is
                    // everything after the first '=', so "icon_path=a=b" yields "a=b", and a line
                    // without '=' yields the whole line, since IndexOf returns -1 and -1 + 1 is 0.
                    if (strTemp.Contains("icon_path")) { _icon_path = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("icon_valign")) { _icon_valign = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    // Numeric keys go through Convert.ToInt32. Surrounding whitespace is accepted,
                    // so "icon_dx= -5" gives -5, but text such as "12px" throws and the catch puts
                    // the field back to 0.
                    try { if (strTemp.Contains("icon_dx")) { _icon_dx = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _icon_dx = 0; }
                    try { if (strTemp.Contains("icon_dy")) { _icon_dy = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _icon_dy = 0; }
                    // For "icon_scale_factor=3" the '=' sits at index 17, so the substring from 18
                    // is "3" and the field becomes 3.
                    try { if (strTemp.Contains("icon_scale_factor")) { _icon_scale_factor = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _icon_scale_factor = 0; }
                    if (strTemp.Contains("use_icon_view")) { _use_icon_view = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    // For "num_cols=6" the '=' sits at index 8 and the parsed value is 6. This
                    // value is later compared with Maxcol and the icon-size rules in
                    // GenererDuneFolders.
                    try { if (strTemp.Contains("num_cols")) { _num_cols = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _num_cols = 0; }
                    try { if (strTemp.Contains("num_rows")) { _num_rows = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _num_rows = 0; }
                    try { if (strTemp.Contains("icon_top")) { _icon_top = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _icon_top = 0; }
                    try { if (strTemp.Contains("icon_bottom")) { _icon_bottom = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _icon_bottom = 0; }
                    // String keys need no parsing, so they cannot fail. An empty value after '='
                    // stores "", which Save then treats as unset.
                    if (strTemp.Contains("caption_font_size")) { _caption_font_size = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("media_url")) { _media_url = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("background_path")) { _background_path = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    try { if (strTemp.Contains("background_x")) { _background_x = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _background_x = 0; }
                    try { if (strTemp.Contains("background_y")) { _background_y = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _background_y = 0; }
                    try { if (strTemp.Contains("background_width")) { _background_width = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { background_width = 0; }
                    try { if (strTemp.Contains("background_height")) { _background_height = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _background_height = 0; }
                    if (strTemp.Contains("paint_captions")) { _paint_captions = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("paint_path_box")) { _paint_path_box = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("paint_scrollbar")) { _paint_scrollbar = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("paint_help_line")) { _paint_help_line = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("paint_icon_selection_box")) { _paint_icon_selection_box = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    if (strTemp.Contains("paint_content_box_background")) { _paint_content_box_background = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                    // content_box_x, _y, _width and _height are restored from the file here, while
                    // their padding counterparts are not.
                    try { if (strTemp.Contains("content_box_x")) { _content_box_x = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _content_box_x = 0; }
                    try { if (strTemp.Contains("content_box_y")) { _content_box_y = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _content_box_y = 0; }
                    try { if (strTemp.Contains("content_box_width")) { _content_box_width = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _content_box_width = 0; }
                    try { if (strTemp.Contains("content_box_height")) { _content_box_height = Convert.ToInt32(strTemp.Substring(strTemp.IndexOf('=') + 1)); } }
                    catch (Exception) { _content_box_height = 0; }
                    // This is the last key tested, so a line holding several key names still ends
                    // with every matching field set.
                    if (strTemp.Contains("paint_icons")) { _paint_icons = strTemp.Substring(strTemp.IndexOf('=') + 1); }
                }
                // Close also releases the file handle, which matters because GenererDuneFolders
                // may later rewrite the same file through Save.
                FLECT.Close();
            }
        }

        /// <summary>
        /// Every property below is a plain pass-through to its field, with no validation or
        /// conversion. Out-of-range values are stored and saved as given.
        /// </summary>
        public string icon_path { get { return _icon_path; } set { _icon_path = value; } }
        public string icon_valign { get { return _icon_valign; } set { _icon_valign = value; } }
        public int icon_dx { get { return _icon_dx; } set { _icon_dx = value; } }
        public int icon_dy { get { return _icon_dy; } set { _icon_dy = value; } }
        public int icon_scale_factor { get { return _icon_scale_factor; } set { _icon_scale_factor = value; } }
        public string use_icon_view { get { return _use_icon_view; } set { _use_icon_view = value; } }
        public int num_cols { get { return _num_cols; } set { _num_cols = value; } }
        public int num_rows { get { return _num_rows; } set { _num_rows = value; } }
        public int icon_top { get { return _icon_top; } set { _icon_top = value; } }
        public int icon_bottom { get { return _icon_bottom; } set { _icon_bottom = value; } }
        public string caption_font_size { get { return _caption_font_size; } set { _caption_font_size = value; } }
        public string media_url { get { return _media_url; } set { _media_url = value; } }
        public string background_path { get { return _background_path; } set { _background_path = value; } }
        public int background_x { get { return _background_x; } set { _background_x = value; } }
        public int background_y { get { return _background_y; } set { _background_y = value; } }
        public int background_width { get { return _background_width; } set { _background_width = value; } }
        public int background_height { get { return _background_height; } set { _background_height = value; } }
        public string paint_captions { get { return _paint_captions; } set { _paint_captions = value; } }
        public string paint_path_box { get { return _paint_path_box; } set { _paint_path_box = value; } }
        public string paint_scrollbar { get { return _paint_scrollbar; } set { _paint_scrollbar = value; } }
        public string paint_help_line { get { return _paint_help_line; } set { _paint_help_line = value; } }
        public string paint_icon_selection_box { get { return _paint_icon_selection_box; } set { _paint_icon_selection_box = value; } }
        public string paint_content_box_background { get { return _paint_content_box_background; } set { _paint_content_box_background = value; } }
        public int content_box_x { get { return _content_box_x; } set { _content_box_x = value; } }
        public int content_box_y { get { return _content_box_y; } set { _content_box_y = value; } }
        public int content_box_width { get { return _content_box_width; } set { _content_box_width = value; } }
        public int content_box_height { get { return _content_box_height; } set { _content_box_height = value; } }
        public int content_box_padding_left { get { return _content_box_padding_left; } set { _content_box_padding_left = value; } }
        public int content_box_padding_right { get { return _content_box_padding_right; } set { _content_box_padding_right = value; } }
        public int content_box_padding_top { get { return _content_box_padding_top; } set { _content_box_padding_top = value; } }
        public int content_box_padding_bottom { get { return _content_box_padding_bottom; } set { _content_box_padding_bottom = value; } }
        public string paint_icons { get { return _paint_icons; } set { _paint_icons = value; } }
        public string background_order { get { return _background_order; } set { _background_order = value; } }

        /// <summary>
        /// Writes the current field values as key=value lines into the configured settings file
        /// name inside the directory strPath. The check and write order below is the order the keys
        /// appear in the file.
        /// </summary>
        public void Save(string strPath) //Méthode pour sauvegarder un DuneFolder
        {
            // strPath must name an existing directory, not a file path. A null, empty or missing
            // directory produces only a message box and writes nothing.
            if ((!string.IsNullOrEmpty(strPath)) && (Directory.Exists(strPath)))
            {
                try
                {
                    // A StreamWriter on an existing path replaces that file's contents, so
                    // anything written earlier under keys that are now unset is dropped.
                    TextWriter FLEPO = new StreamWriter(Path.Combine(strPath, Properties.Settings.Default.DuneFolderFilename));
                    // Strings are written only when non-empty, so a field set to "" removes its
                    // key from the file rather than writing "icon_path=".
                    if (!string.IsNullOrEmpty(_icon_path)) { FLEPO.WriteLine("icon_path=" + _icon_path); }
                    if (!string.IsNullOrEmpty(_icon_valign)) { FLEPO.WriteLine("icon_valign=" + _icon_valign); }
                    // Ints are written only when non-zero. For example, icon_dx 0 is omitted and
                    // icon_dx -3 writes "icon_dx=-3". Reading an omitted key gives 0 again, so
                    // zero survives a round trip.
                    if (_icon_dx != 0) { FLEPO.WriteLine("icon_dx=" + _icon_dx); }
                    if (_icon_dy != 0) { FLEPO.WriteLine("icon_dy=" + _icon_dy); }
                    if (_icon_scale_factor != 0) { FLEPO.WriteLine("icon_scale_factor=" + _icon_scale_factor); }
                    if (!string.IsNullOrEmpty(_use_icon_view)) { FLEPO.WriteLine("use_icon_view=" + _use_icon_view); }
                    if (_num_cols != 0) { FLEPO.WriteLine("num_cols=" + _num_cols); }
                    if (_num_rows != 0) { FLEPO.WriteLine("num_rows=" + _num_rows); }
                    if (_icon_top != 0) { FLEPO.WriteLine("icon_top=" + _icon_top); }
                    if (_icon_bottom != 0) { FLEPO.WriteLine("icon_bottom=" + _icon_bottom); }
                    if (!string.IsNullOrEmpty(_caption_font_size)) { FLEPO.WriteLine("caption_font_size=" + _caption_font_size); }
                    if (!string.IsNullOrEmpty(_media_url)) { FLEPO.WriteLine("media_url=" + _media_url); }
                    if (!string.IsNullOrEmpty(_background_path)) { FLEPO.WriteLine("background_path=" + _background_path); }
                    if (_background_x != 0) { FLEPO.WriteLine("background_x=" + _background_x); }
                    if (_background_y != 0) { FLEPO.WriteLine("background_y=" + _background_y); }
                    if (_background_width != 0) { FLEPO.WriteLine("background_width=" + _background_width); }
                    if (_background_height != 0) { FLEPO.WriteLine("background_height=" + _background_height); }
                    if (!string.IsNullOrEmpty(_paint_captions)) { FLEPO.WriteLine("paint_captions=" + _paint_captions); }
                    if (!string.IsNullOrEmpty(_paint_path_box)) { FLEPO.WriteLine("paint_path_box=" + _paint_path_box); }
                    if (!string.IsNullOrEmpty(_paint_scrollbar)) { FLEPO.WriteLine("paint_scrollbar=" + _paint_scrollbar); }
                    if (!string.IsNullOrEmpty(_paint_help_line)) { FLEPO.WriteLine("paint_help_line=" + _paint_help_line); }
                    if (!string.IsNullOrEmpty(_paint_icon_selection_box)) { FLEPO.WriteLine("paint_icon_selection_box=" + _paint_icon_selection_box); }
                    if (!string.IsNullOrEmpty(_paint_content_box_background)) { FLEPO.WriteLine("paint_content_box_background=" + _paint_content_box_background); }
                    if (_content_box_x != 0) { FLEPO.WriteLine("content_box_x=" + _content_box_x); }
                    if (_content_box_y != 0) { FLEPO.WriteLine("content_box_y=" + _content_box_y); }
                    if (_content_box_width != 0) { FLEPO.WriteLine("content_box_width=" + _content_box_width); }
                    if (_content_box_height != 0) { FLEPO.WriteLine("content_box_height=" + _content_box_height); }
                    // These padding keys are written even though the file constructor does not
                    // read them.
                    if (_content_box_padding_left != 0) { FLEPO.WriteLine("content_box_padding_left=" + _content_box_padding_left); }
                    if (_content_box_padding_right != 0) { FLEPO.WriteLine("content_box_padding_right=" + _content_box_padding_right); }
                    if (_content_box_padding_top != 0) { FLEPO.WriteLine("content_box_padding_top=" + _content_box_padding_top); }
                    if (_content_box_padding_bottom != 0) { FLEPO.WriteLine("content_box_padding_bottom=" + _content_box_padding_bottom); }
                    if (!string.IsNullOrEmpty(_paint_icons)) { FLEPO.WriteLine("paint_icons=" + _paint_icons); }
                    if (!string.IsNullOrEmpty(_background_order)) { FLEPO.WriteLine("background_order=" + _background_order); }
                    FLEPO.WriteLine("text_bottom=0"); //Ajout du 17/07/11. Evite abandon du lancement d'application externe. Cause inconnue !
                    // Close flushes the buffered lines to disk. Until this call the file may be
                    // empty or partial.
                    FLEPO.Close();
                }
                catch (Exception ex)
                {
                    // Any I/O failure while opening or writing is reported to the user and not
                    // rethrown, so callers such as GenererDuneFolders carry on as if the save had
                    // succeeded.
                    MessageBox.Show("Impossible de sauvegarder le fichier dune_folder.txt.\n\n Message d'erreur : \n" + ex.Message);
                }
            }
            else
            {
                // Reached when strPath is null, empty or not an existing directory.
                MessageBox.Show("Le chemin est invalide !");
            }
        }

        //méthode qui génère le fichier dune_folder à n'importe quelle profondeur du nav_tree
        public static string GenererDuneFolders(TreeNode tArbre, ref int Cols, ref int Rows)
        {
            // Counts the non-folder children, meaning the media entries, of this node, despite the
            // name.
            int NbSubFolder = 0;
            // Maxcol and Maxrow are shared by reference with every recursive call on a folder
            // child. After each call they hold that child's final Cols/Rows, so after the loop
            // they reflect the last folder child visited.
            int Maxcol = 0;
            int Maxrow = 0;
            // Ends up holding the text of the last media child, and stays "" when there is none.
            string strMedia_url = "";
            string strDossier = "";
            // Set only when the node has children and none of them is a media entry, that is, only
            // folder children. It selects the sizing rules after the save.
            bool bHasChild = false;

            foreach (TreeNode arn in tArbre.Nodes)
            {
                // Folder nodes (image 0) are recursed into; all others count as media entries in
                // NbSubFolder. (Mono gives an uncoloured node the tree's colour, so the colour
                // cannot tell folders from movies.)
                if (arn.ImageIndex == 0)
                {
                    // Recursion runs before this node's own file is written, so child files are
                    // always produced first. The child's returned path is discarded on the next
                    // line.
                    strDossier = GenererDuneFolders(arn, ref Maxcol, ref Maxrow);
                    strDossier = tArbre.FullPath;
                    // The caller's Cols/Rows are updated only when the child reported a non-zero
                    // pair.
                    if (Maxcol != 0 && Maxrow != 0)
                    {
                        // Keeps the smallest non-zero value seen. With Cols 6 and Maxcol 5 the
                        // result is 5; with Cols 0 and Maxcol 6 it is 6; with Cols 5 and Maxcol 6
                        // it stays 5.
                        Cols = Maxcol < Cols ? Maxcol : Cols == 0 ? Maxcol : Cols;
                        Rows = Maxrow < Rows ? Maxrow : Rows == 0 ? Maxrow : Rows;
                    }
                }
                else
                {
                    // Every child whose ImageIndex is not 0 is treated as media. Its Text is later
                    // used as a file name relative to this directory.
                    NbSubFolder += 1;
                    strMedia_url = arn.Text;
                    strDossier = tArbre.FullPath;
                }
            }

            // Only reached when the node has no children, because every loop pass sets strDossier.
            if (string.IsNullOrEmpty(strDossier))
            {
                strDossier = tArbre.FullPath;
            }

            // First case: the node holds at least one media entry, or nothing at all. The else
            // case covers nodes whose children are all folders.
            if (NbSubFolder >= 1 || tArbre.Nodes.Count == 0)
            {
                DuneFolder DFolder = null;

                //Si dune_folder.txt est présent, on le lit
                if (File.Exists(Path.Combine(strDossier, Properties.Settings.Default.DuneFolderFilename)))
                {
                    // An existing settings file is the starting point, so its values survive
                    // except for the fields overridden below.
                    DFolder = new DuneFolder(Path.Combine(strDossier, Properties.Settings.Default.DuneFolderFilename));
                }
                else
                {
                    //paramètres par défaut
                    DFolder = new DuneFolder();
                    // Icon files are searched in the order .aai, .bmp, .png, .jpg, and the first
                    // one found wins.
                    if (File.Exists(Path.Combine(strDossier, ".Icon.aai"))) { DFolder.icon_path = ".Icon.aai"; }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.bmp"))) { DFolder.icon_path = ".Icon.bmp"; }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.png"))) { DFolder.icon_path = ".Icon.png"; }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.jpg"))) { DFolder.icon_path = ".Icon.jpg"; }
                }

                //L'autorisation du masquage de l'interface par l'utilisateur ne permet pas de masquée l'arrière plan
                if (File.Exists(Path.Combine(strDossier, ".Background.aai")) || File.Exists(Path.Combine(strDossier, ".Background.bmp")) || File.Exists(Path.Combine(strDossier, ".Background.png")) || File.Exists(Path.Combine(strDossier, ".Background.jpg")))
                {
                    // A background_path already read from the file is kept. The image search only
                    // fills it when empty.
                    if (string.IsNullOrEmpty(DFolder.background_path))
                    {
                        if (File.Exists(Path.Combine(strDossier, ".Background.aai"))) { DFolder.background_path = ".Background.aai"; }
                        else if (File.Exists(Path.Combine(strDossier, ".Background.bmp"))) { DFolder.background_path = ".Background.bmp"; }
                        else if (File.Exists(Path.Combine(strDossier, ".Background.png"))) { DFolder.background_path = ".Background.png"; }
                        else if (File.Exists(Path.Combine(strDossier, ".Background.jpg"))) { DFolder.background_path = ".Background.jpg"; }
                    }
                    // Any background image is declared at 1920x1080, whatever its actual pixel
                    // size.
                    DFolder.background_width = 1920;
                    DFolder.background_height = 1080;

                    // Looks for any folder child. With NbSubFolder >= 1 or no children at all,
                    // this is true only when media and folders are mixed.
                    bool bHasSubNode = false;
                    foreach (TreeNode arn in tArbre.Nodes)
                    {
                        if(arn.ImageIndex == 0)
                        {
                            bHasSubNode = true;
                        }
                    }
                    // Covers an empty folder or one holding exactly one media entry and no
                    // subfolders.
                    if (!bHasSubNode && NbSubFolder <= 1) //S'il n'y a pas de contenu, on lance directement la vidéo sans interface pour gagner un click !
                    {
                        DFolder.background_x = 0;
                        DFolder.background_y = 0;
                        DFolder.caption_font_size = "small";
                        DFolder.num_cols = 1;
                        DFolder.num_rows = 1;
                        DFolder.paint_captions = "no";
                        DFolder.paint_content_box_background = "no";
                        DFolder.paint_help_line = "no";
                        DFolder.paint_icon_selection_box = "no";
                        DFolder.paint_path_box = "no";
                        DFolder.paint_scrollbar = "no";
                        DFolder.paint_icons = "no";
                        DFolder.background_order = "after_all";

                        // The launcher subfolder, named by the MovieLauncherFolder setting, is
                        // created when missing, because Save refuses a directory that does not
                        // exist.
                        if (!Directory.Exists(Path.Combine(strDossier, Properties.Settings.Default.MovieLauncherFolder)))
                        {
                            Directory.CreateDirectory(Path.Combine(strDossier, Properties.Settings.Default.MovieLauncherFolder));
                        }

                        // This second file is built from the parameterless defaults, so it carries
                        // "yes", "top" and "normal" plus the media_url set next.
                        DuneFolder DFMieux = new DuneFolder();
                        // The path points one level up, from the launcher subfolder back to this
                        // folder's media. With media "film.mkv" it stores "../film.mkv". For an
                        // empty folder strMedia_url is "" and the value is just "../".
                        DFMieux.media_url = "../" + strMedia_url;
                        DFMieux.Save(Path.Combine(strDossier, Properties.Settings.Default.MovieLauncherFolder));
                    }
                    else if (Properties.Settings.Default.UserHideDuneInterface == true || NbSubFolder > 1)
                    {
                        // With several media the grid is fixed at 6x3. Otherwise it is one more
                        // than the last folder child's reported size, for example Maxcol 5 gives
                        // 6.
                        DFolder.num_cols = NbSubFolder > 1 ? 6 : Maxcol + 1;
                        DFolder.num_rows = NbSubFolder > 1 ? 3 : Maxrow + 1;
                        DFolder.paint_captions = NbSubFolder > 1 ? "yes" : "no";
                        DFolder.paint_help_line = "no";
                        DFolder.paint_path_box = "no";
                        DFolder.paint_content_box_background = "no";
                        // The content box spans 1..1918 by 1..1078, one pixel inside the 1920x1080
                        // background declared above.
                        DFolder.content_box_x = 1;
                        DFolder.content_box_y = 1;
                        DFolder.content_box_width = 1918;
                        DFolder.content_box_height = 1078;
                        DFolder.content_box_padding_left = 40;
                        DFolder.content_box_padding_right = 25;
                        DFolder.content_box_padding_top = 40;
                        DFolder.content_box_padding_bottom = 40;
                        DFolder.background_order = "before_all";
                    }
                    else
                    {
                        // Empty strings and zeros here remove these keys from the saved file,
                        // since Save omits them, even if an earlier file had set them.
                        DFolder.paint_captions = "";
                        DFolder.paint_help_line = "";
                        DFolder.paint_path_box = "";
                        DFolder.paint_content_box_background = "";
                        DFolder.content_box_x = 0;
                        DFolder.content_box_y = 0;
                        DFolder.content_box_width = 0;
                        DFolder.content_box_height = 0;
                        DFolder.content_box_padding_left = 0;
                        DFolder.content_box_padding_right = 0;
                        DFolder.content_box_padding_top = 0;
                        DFolder.content_box_padding_bottom = 0;
                        DFolder.background_order = "before_all";
                    }

                }

                // Alignment and icon view are forced on every save in this case, overriding values
                // read from an existing file.
                DFolder.icon_valign = "center";
                // Icon view is "yes" for a folder with at most one media entry, or whenever the
                // hide-interface setting is on. A folder with several media and the setting off
                // gets "no".
                DFolder.use_icon_view = NbSubFolder <= 1 || Properties.Settings.Default.UserHideDuneInterface ? "yes" : "no";
                // The media URL is set only when no background image exists. With a background,
                // single-media folders rely on the launcher subfolder built above instead.
                if (!File.Exists(Path.Combine(strDossier, ".Background.aai")) && !File.Exists(Path.Combine(strDossier, ".Background.bmp")) && !File.Exists(Path.Combine(strDossier, ".Background.png")) && !File.Exists(Path.Combine(strDossier, ".Background.jpg")))
                {
                    // Needs exactly one media entry and the auto-launch setting. For example, one
                    // child "film.mkv" with auto-launch on stores "film.mkv". Any other count
                    // stores "", which drops the key from the file.
                    DFolder.media_url = NbSubFolder == 1 && Properties.Settings.Default.UserAutoLaunch == true ? strMedia_url : "";
                }
                else
                {
                    // With a background image present, any media_url loaded from an earlier file
                    // is cleared.
                    DFolder.media_url = "";
                }
                // Written into this node's own directory, after all child directories were handled
                // by the recursion.
                DFolder.Save(strDossier);
                DFolder = null;
            }
            else
            {
                // Marks a folder whose children are all folders. After saving, its grid is sized
                // by the rule for parents with subfolders.
                bHasChild = true;
                DuneFolder DFolder = null;
                //Si dune_folder.txt est présent, on le lit
                if (File.Exists(Path.Combine(strDossier, Properties.Settings.Default.DuneFolderFilename)))
                {
                    // Same load-or-default step as in the media case. An existing file's values
                    // are kept unless overridden below.
                    DFolder = new DuneFolder(Path.Combine(strDossier, Properties.Settings.Default.DuneFolderFilename));
                }
                else
                {
                    //paramètres par défaut
                    DFolder = new DuneFolder();
                    if (File.Exists(Path.Combine(strDossier, ".Icon.aai"))) { DFolder.icon_path = ".Icon.aai"; }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.bmp"))) { DFolder.icon_path = ".Icon.bmp"; }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.png"))) { DFolder.icon_path = ".Icon.png"; }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.jpg"))) { DFolder.icon_path = ".Icon.jpg"; }
                }
                //L'autorisation du masquage de l'interface par l'utilisateur ne permet pas de masquée l'arrière plan
                if (File.Exists(Path.Combine(strDossier, ".Background.aai")) || File.Exists(Path.Combine(strDossier, ".Background.bmp")) || File.Exists(Path.Combine(strDossier, ".Background.png")) || File.Exists(Path.Combine(strDossier, ".Background.jpg")))
                {
                    if (string.IsNullOrEmpty(DFolder.background_path))
                    {
                        if (File.Exists(Path.Combine(strDossier, ".Background.aai"))) { DFolder.background_path = ".Background.aai"; }
                        else if (File.Exists(Path.Combine(strDossier, ".Background.bmp"))) { DFolder.background_path = ".Background.bmp"; }
                        else if (File.Exists(Path.Combine(strDossier, ".Background.png"))) { DFolder.background_path = ".Background.png"; }
                        else if (File.Exists(Path.Combine(strDossier, ".Background.jpg"))) { DFolder.background_path = ".Background.jpg"; }
                    }
                    DFolder.background_width = 1920;
                    DFolder.background_height = 1080;
                }
                // Unlike the media case, this branch ignores whether a background exists and
                // chooses the layout from the hide-interface setting alone.
                if (Properties.Settings.Default.UserHideDuneInterface == true)
                {
                    // Sized one larger than the last folder child's reported grid. Captions follow
                    // the separate show-captions setting instead of being fixed.
                    DFolder.num_cols = Maxcol + 1;
                    DFolder.num_rows = Maxrow + 1;
                    DFolder.paint_captions = Properties.Settings.Default.UserShowCaptions == true ? "yes" : "no";
                    DFolder.paint_help_line = "no";
                    DFolder.paint_path_box = "no";
                    DFolder.paint_content_box_background = "no";
                    DFolder.content_box_x = 1;
                    DFolder.content_box_y = 1;
                    DFolder.content_box_width = 1918;
                    DFolder.content_box_height = 1078;
                    DFolder.content_box_padding_left = 40;
                    DFolder.content_box_padding_right = 25;
                    DFolder.content_box_padding_top = 40;
                    DFolder.content_box_padding_bottom = 40;
                    DFolder.background_order = "before_all";
                }
                else
                {
                    DFolder.icon_valign = "center";
                    DFolder.use_icon_view = "yes";
                    // Uses the children's reported grid as is. If no child produced a value, or
                    // the last one reported 0, num_cols becomes 0 and Save leaves the key out.
                    DFolder.num_cols = Maxcol;
                    DFolder.num_rows = Maxrow;
                    // icon_top 15 is written, while icon_bottom 0 is simply omitted from the file.
                    DFolder.icon_top = 15;
                    DFolder.icon_bottom = 0;
                    DFolder.caption_font_size = "small";
                    DFolder.paint_captions = "";
                    DFolder.paint_help_line = "";
                    DFolder.paint_path_box = "";
                    DFolder.paint_content_box_background = "";
                    DFolder.content_box_x = 0;
                    DFolder.content_box_y = 0;
                    DFolder.content_box_width = 0;
                    DFolder.content_box_height = 0;
                    DFolder.content_box_padding_left = 0;
                    DFolder.content_box_padding_right = 0;
                    DFolder.content_box_padding_top = 0;
                    DFolder.content_box_padding_bottom = 0;
                    DFolder.background_order = "before_all";
                }
                // As in the media case, this file is complete before the caller continues with its
                // own loop.
                DFolder.Save(strDossier);
                DFolder = null;
            }

            //En fonction de la résolution de l'image icone, on devine le nombre de ligne et colonnes souhaitées 
            try
            {
                //Tentative d'obtenir les dimensions de l'icône pour corriger le nb de colonnes 
                Bitmap BMPicon = null;
                // The inner catch swallows any load failure, leaving BMPicon null.
                try
                {
                    // The file just saved normally exists, so this branch is the usual one and
                    // uses icon_path from that file. The .Icon fallbacks are only reached if Save
                    // failed.
                    if (File.Exists(Path.Combine(strDossier, Properties.Settings.Default.DuneFolderFilename)))
                    {
                        DuneFolder DFile = new DuneFolder(Path.Combine(strDossier, Properties.Settings.Default.DuneFolderFilename));
                        BMPicon = ImageTools.LoadBitmap(Path.Combine(strDossier, DFile.icon_path)); //prise en compte du icon_path
                    }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.aai"))) { BMPicon = ImageTools.LoadBitmap(Path.Combine(strDossier, ".Icon.aai")); }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.bmp"))) { BMPicon = ImageTools.LoadBitmap(Path.Combine(strDossier, ".Icon.bmp")); }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.png"))) { BMPicon = ImageTools.LoadBitmap(Path.Combine(strDossier, ".Icon.png")); }
                    else if (File.Exists(Path.Combine(strDossier, ".Icon.jpg"))) { BMPicon = ImageTools.LoadBitmap(Path.Combine(strDossier, ".Icon.jpg")); }
                }
                catch (Exception) { }

                // If no bitmap was loaded, BMPicon is null and reading Width throws here or below,
                // which jumps to the outer catch fallback.
                if (bHasChild) //s'il a des sous nodes
                {
                    // A 200-pixel-wide icon gives 6 columns and any other width gives 5. Likewise
                    // a height of 200 gives 3 rows and anything else gives 2. For example, a
                    // 200x300 icon gives 6x2.
                    Cols = BMPicon.Width == 200 ? 6 : 5;
                    Rows = BMPicon.Height == 200 ? 3 : 2;
                }
                else //si le noeud ne contient que lui-même
                {
                    if (BMPicon.Width == 200 && BMPicon.Height == 200)
                    {
                        // A sibling that already set 5 or 2 keeps it: with Cols 5 the result stays
                        // 5; with Cols 0 or 6 it becomes 6.
                        Cols = Cols != 5 ? 6 : 5; //On calcul de manière à ne pas changer la valeur des autres, utile si des dossiers sans enfant sont mélangés avec des dossiers avec enfants
                        Rows = Rows != 2 ? 3 : 2;
                    }
                    else
                    {
                        // A non-square or non-200 icon always sets 5x2 and overrides what earlier
                        // siblings produced.
                        Cols = 5;
                        Rows = 2;
                    }
                }
                // Reached only when the sizing succeeded. A thrown exception skips this call.
                BMPicon.Dispose();
            }
            catch(Exception)
            {
                // Falls back to the last folder child's reported grid, which is 0x0 for a node
                // without folder children. A zero pair is then ignored by the parent's non-zero
                // check.
                Cols = Maxcol;
                Rows = Maxrow;
            }
            
            // Returns the directory this call wrote into, the node's FullPath. The recursive calls
            // above discard this value.
            return strDossier;
        }
    }
}
