/*
 * Scans a movie folder tree, shows it in a tree view, and lets the user build an icon and a
 * composed synopsis background for the selected folder from provider search results, the clipboard
 * or dropped files, then writes them with a DuneFolder file into that folder. The scan lives in
 * mviTree and is written back to the ScanFilename XML after each rescan, rename or save. The raw
 * sources imgIcon, imgJacket, imgBackground and currentSyno are rendered through tplIcon and
 * tplSynopsis into picIcon and picSynopsis. The visible tStripModifiedLabel acts as the
 * unsaved-changes flag, which SaveImages checks before a node change, the form closing and the
 * bulk actions. Selecting a folder loads its saved files, a search runs bkgWorkerSearchMovie to
 * fill lstMovies, and selecting a result starts bkgWorkerGetMovieInfo, which prefetches into the
 * tmp fields that the add buttons wait for and copy. Nearly every state change ends with
 * ajustControls, which recomputes which menu items and combos are enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Dune_Explorer_2
{
    public partial class frmMain : Form
    {
        #region "Variables"

        /// <summary>
        /// Scan of the root folder, built by the MovieTree constructor from a path or read back
        /// from the scan XML at startup; null until one exists, which
        /// refreshToolStripMenuItem_Click checks before rescanning.
        /// </summary>
        public MovieTree mviTree;
        /// <summary>
        /// Full paths of the provider config files ending in ".dll.ini"; their count is the search
        /// progress maximum and each entry becomes a MyMP in the search worker.
        /// </summary>
        private StringCollection cstrConfigFiles;
        /// <summary>
        /// Search term sent to the providers, derived from the selected node's text in AfterSelect
        /// or taken as typed in btnFindMovie_Click.
        /// </summary>
        private string strCurrentMovie;
        /// <summary>
        /// Results gathered by the search worker; stays null until the first enabled provider is
        /// queried, and RunWorkerCompleted turns null into an empty list before FillMovieInfo
        /// iterates it.
        /// </summary>
        private List<MovieInfoSearchResult> listFilmResult;
        /// <summary>
        /// Icon templates read by LoadTemplates, or null when the icon template XML is absent; its
        /// ApplyTemplate turns imgIcon into the picture shown in picIcon.
        /// </summary>
        private IconTemplate tplIcon;
        /// <summary>
        /// Synopsis templates read by LoadTemplates; its ApplyTemplate combines poster, background
        /// and synopsis data into the picture shown in picSynopsis.
        /// </summary>
        private TemplateSynopsis tplSynopsis;
        /// <summary>
        /// Raw icon source without any template, kept apart from picIcon so a template change can
        /// re-render from it; saved as PNG under IconFile. Non-null enables the icon template
        /// combo.
        /// </summary>
        private Image imgIcon;
        /// <summary>
        /// Raw poster that the synopsis template draws; loaded from PosterFile on selection and
        /// saved back there when UserSaveSynoInfo is set.
        /// </summary>
        private Image imgJacket;
        /// <summary>
        /// Raw background that the synopsis template draws; loaded from BackgroundFile on selection
        /// and saved back there when UserSaveSynoInfo is set.
        /// </summary>
        private Image imgBackground;
        /// <summary>
        /// Synopsis data for the selected folder, read from SynopsisFile or taken from a provider;
        /// together with imgJacket and imgBackground it is the input of every synopsis render.
        /// </summary>
        private Synopsis currentSyno;
        /// <summary>
        /// Selection dialog for a provider that returns several cover links, created on the UI
        /// thread by DeclareOtherThreadImage and shown modally by GetImage or GetSynopsis; disposed
        /// when another result is picked.
        /// </summary>
        private frmImageSelection fCurrentPosterSelect;
        /// <summary>
        /// Same as fCurrentPosterSelect but for several background links.
        /// </summary>
        private frmImageSelection fCurrentBackgroundSelect;
        
        //variable de procédure
        private string tmpProvider;
        /// <summary>
        /// Icon prefetched by bkgWorkerGetMovieInfo for the selected result; GetImage returns a
        /// copy, so the prefetched image stays available for later clicks.
        /// </summary>
        private Image tmpIcon = null;
        /// <summary>
        /// Poster prefetched by the worker or picked in fCurrentPosterSelect; GetSynopsis hands out
        /// copies of it.
        /// </summary>
        private Image tmpJacket = null;
        /// <summary>
        /// Background prefetched by the worker or picked in fCurrentBackgroundSelect; GetSynopsis
        /// hands out copies of it.
        /// </summary>
        private Image tmpBackground = null;
        /// <summary>
        /// Synopsis built by the worker from provider fields; GetSynopsis hands out this same
        /// object, not a copy.
        /// </summary>
        private Synopsis tmpSynopsis = null;
        /// <summary>
        /// Link of the selected result, captured on the UI thread with tmpProvider before the
        /// worker starts, because the worker reads these fields instead of the ListView.
        /// </summary>
        private string tmpURL;
        /// <summary>
        /// Caption for the selection dialog, passed from the worker thread to
        /// DeclareOtherThreadImage together with lstTmpURL and intTmpTypeForm.
        /// </summary>
        private string strTmpFormLabe;
        /// <summary>
        /// Image links the next selection dialog will offer.
        /// </summary>
        private List<string> lstTmpURL;
        /// <summary>
        /// Which dialog DeclareOtherThreadImage creates: 1 for the poster dialog, 2 for the
        /// background dialog.
        /// </summary>
        private int intTmpTypeForm;

        /// <summary>
        /// Localized message strings from the Dune_Explorer_2.Forms.Messages resource; used by most
        /// message boxes and status texts.
        /// </summary>
        private System.Resources.ResourceManager resources;
        #endregion

        /// <summary>
        /// Chooses what templateMassiveUpdate regenerates in each folder: the icon, the synopsis
        /// background, or Both, in which case the icon is done first.
        /// </summary>
        public enum TemplateMassUpdateType
        {
            Icon,
            Synopsis,
            Both
        }

        /// <summary>
        /// Builds the form, loads the saved scan if the file exists, collects provider configs and
        /// templates, and selects the user's default templates. Any exception goes to
        /// ErrorHandling, so the window still opens with whatever state was reached before the
        /// failing step.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
            // Set before FillTreeview so TreeNode.FullPath joins node texts with the directory
            // separator and can be used directly as a disk path.
            treeViewMovie.PathSeparator = Path.DirectorySeparatorChar.ToString();
            try
            {
                // Created first inside the try, because every later message lookup depends on it.
                resources = new System.Resources.ResourceManager("Dune_Explorer_2.Forms.Messages", System.Reflection.Assembly.GetExecutingAssembly());
                // The scan file is optional; without it the tree stays empty until a new scan is
                // run.
                if (File.Exists(Path.Combine(Application.StartupPath, Properties.Settings.Default.ScanFilename)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(MovieTree));
                    using (TextReader reader = new StreamReader(Path.Combine(Application.StartupPath, Properties.Settings.Default.ScanFilename)))
                        mviTree = (MovieTree)serializer.Deserialize(reader);
                    FillTreeview();
                }

                /* récupère les fichiers de configuration des providers */
                cstrConfigFiles = new StringCollection();
                // Directory.GetFiles throws when the providers folder is missing; the catch then
                // also skips LoadTemplates and the button setup below.
                foreach (string flFile in Directory.GetFiles(Path.Combine(Application.StartupPath, Properties.Settings.Default.ProvidersFolder)))
                {
                    // Only names ending exactly in ".dll.ini" are kept: "Foo.dll.ini" is added,
                    // while "Foo.ini" or "Foo.dll" are not.
                    if (flFile.EndsWith(".dll.ini"))
                    {
                        cstrConfigFiles.Add(flFile);
                    }
                }

                // Must run before the two SelectedItem assignments below, since it refills both
                // combos and resets their selection to index 0.
                LoadTemplates();

                // Replaces LoadTemplates' index-0 selection with the saved user defaults.
                tscboTemplateIcon.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;
                tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;

                // The add buttons stay disabled until lstMovies_SelectedIndexChanged enables them
                // according to what the chosen provider supports.
                btnAddIcon.Enabled = false;
                btnAddSynopsisImage.Enabled = false;
                btnAddSynopsisText.Enabled = false;
                btnAddSynopsisBackground.Enabled = false;
                btnAddSynopsisAll.Enabled = false;
                btnAddAll.Enabled = false;
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);

            }
        }

        /// <summary>
        /// Reads the icon and synopsis template XML files and refills both toolbar combos with
        /// their names. The icon combo always starts with "None" at index 0; the synopsis combo
        /// lists only template names and gets its first one selected.
        /// </summary>
        private void LoadTemplates()
        {
            // The nested Path.Combine joins three parts: startup folder, template folder and XML
            // file name.
            string strFileIcon = Path.Combine(Path.Combine(Application.StartupPath, Properties.Settings.Default.IconsTemplateFolder), Properties.Settings.Default.IconsTemplateXML);
            string strFileSyno = Path.Combine(Path.Combine(Application.StartupPath, Properties.Settings.Default.SynopsisTemplateFolder), Properties.Settings.Default.SynopsisTemplateXML);

            if (File.Exists(strFileIcon))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(IconTemplate));
                // The reader is closed by hand, so an exception during Deserialize leaves the file
                // open until collection.
                TextReader reader = new StreamReader(strFileIcon);
                tplIcon = (IconTemplate)serializer.Deserialize(reader);
                reader.Close();
            }
            else
            {
                tplIcon = null;
            }

            if (File.Exists(strFileSyno))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TemplateSynopsis));
                TextReader reader = new StreamReader(strFileSyno);
                tplSynopsis = (TemplateSynopsis)serializer.Deserialize(reader);
                reader.Close();
            }
            else
            {
                tplSynopsis = null;
            }

            // The combo is cleared before refilling, so a later call does not duplicate entries.
            tscboTemplateIcon.Items.Clear();
            tscboTemplateIcon.Items.Add("None");
            // Each icon template name becomes a combo entry after "None"; without an icon template
            // file "None" stays alone.
            if (tplIcon != null)
                foreach (DuneIcon tmpIcon in tplIcon.icons)
                {
                    tscboTemplateIcon.Items.Add(tmpIcon.name);
                }
            // Selects "None", the one entry that exists whether or not the icon template file was
            // found.
            tscboTemplateIcon.SelectedIndex = 0;

            tscboTemplateSynopsis.Items.Clear();
            // Unlike the icon branch, this loop has no null check, so it relies on the synopsis
            // template file having been loaded.
            foreach (DuneSyno tmpSyno in tplSynopsis.synopsis)
            {
                tscboTemplateSynopsis.Items.Add(tmpSyno.name);
            }
            // Index 0 selects the first synopsis template, which needs at least one template in
            // the file.
            tscboTemplateSynopsis.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks for a root folder, scans it into a new MovieTree, overwrites the scan file, resets
        /// both previews and the result list, and rebuilds the tree. Errors here are shown with
        /// their stack trace in a message box rather than through ErrorHandling.
        /// </summary>
        private void newScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strFolder;

            if (fldBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The assignment inside the condition stores the chosen path and guards
                    // against a null path in one step.
                    if ((strFolder = fldBrowserDialog.SelectedPath) != null)
                    {
                        mviTree = new MovieTree(strFolder);
                        XmlSerializer serializer = new XmlSerializer(typeof(MovieTree));
                        // The scan file is overwritten on every new scan; only one root is
                        // remembered at a time.
                        TextWriter writer = new StreamWriter(Path.Combine(Application.StartupPath, Properties.Settings.Default.ScanFilename));
                        serializer.Serialize(writer, mviTree);
                        writer.Close();

                        // The panneau_interdit image marks "no image"; ajustControls compares the
                        // boxes against it to decide whether the copy items make sense.
                        picIcon.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                        picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                        picSynopsis.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                        picSynopsis.SizeMode = PictureBoxSizeMode.CenterImage;

                        // Results belong to the previous selection, so they are cleared before the
                        // tree is rebuilt.
                        lstMovies.Items.Clear();
                        FillTreeview();
                    }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(
                        resources.GetString("msgErrorReadFolderFromDisk") + "\n" +
                        exc.Message + "\n\n" +
                        resources.GetString("msgErrorPile") + "\n" +
                        exc.StackTrace);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from mviTree between BeginUpdate and EndUpdate so the control
        /// repaints only once.
        /// </summary>
        private void FillTreeview()
        {
            treeViewMovie.BeginUpdate();
            treeViewMovie.Nodes.Clear();

            // A trailing backslash is trimmed. For example, "D:\" becomes "D:". TreeNode.FullPath
            // joins nodes with the tree's PathSeparator, the system's directory separator, so
            // FullPath then gives valid paths such as "D:\Movies", and it is used as a disk path
            // throughout.
            TreeNode tmpNode = treeViewMovie.Nodes.Add((mviTree.rootPath.EndsWith(@"\")) ?
                                                        mviTree.rootPath.Substring(0, mviTree.rootPath.Length-1) :
                                                            mviTree.rootPath);
            // The recursion hangs every scanned folder and movie file under the single root node.
            AddContentToTreeNode(mviTree.rootFolders, tmpNode);

            // Sort orders each level by node text, so folder and file nodes are interleaved
            // alphabetically rather than kept in scan order.
            treeViewMovie.Sort();
            treeViewMovie.EndUpdate();
        }

        /// <summary>
        /// Adds one node per folder in _mviFlds under _Node, then its movie files, then recurses
        /// into subfolders. ImageIndex 0 marks folders and 1 marks files; SaveImages, folderCount
        /// and templateMassiveUpdate later rely on this to tell them apart.
        /// </summary>
        private void AddContentToTreeNode(MovieFolders _mviFlds, TreeNode _Node)
        {
            foreach (MovieFolder mviFld in _mviFlds)
            {
                bool hasIcon = false;
                    bool hasBackground = false;
                
                    if (!String.IsNullOrEmpty(mviFld.iconFilename))
                    {
                        hasIcon = true;
                    }
                    if (!String.IsNullOrEmpty(mviFld.backgroundFilename))
                    {
                        hasBackground = true;
                    }
                   
                // DirectoryInfo.Name gives the last path segment, so "D:\Movies\Alien" gives
                // "Alien", and the parent's FullPath plus this text rebuilds the full path.
                TreeNode tmpNode = _Node.Nodes.Add(new DirectoryInfo(mviFld.path).Name);
                // The parent is expanded once per child folder, so any node with subfolders ends
                // up expanded, including a node whose files collapsed it earlier.
                _Node.Expand();
                _Node.ImageIndex = 0;
                _Node.SelectedImageIndex = 0;
                tmpNode.ImageIndex = 0;
                tmpNode.SelectedImageIndex = 0;
                // Blue means both an icon and a background are recorded, green an icon only, and
                // red no icon, including the case of a background alone. AfterSelect treats red as
                // "not done yet".
                if (hasIcon && hasBackground != false)
                {
                    tmpNode.ForeColor = Color.Blue;
                }
                else if (hasIcon)
                {
                    tmpNode.ForeColor = Color.Green;
                }
                else
                {
                    tmpNode.ForeColor = Color.Red;
                }

                foreach (MovieFile mvFl in mviFld.movies)
                {
                    TreeNode subNode = new TreeNode(mvFl.fileName);
                    subNode.ImageIndex = 1;
                    subNode.SelectedImageIndex = 1;
                    tmpNode.Nodes.Add(subNode);
                    // Runs once per file; a folder that holds only files stays collapsed, but the
                    // recursion below expands it again if it also has subfolders.
                    tmpNode.Collapse();
                }

                // Leaf folders may have no subfolder collection at all, so null is checked before
                // recursing.
                if (mviFld.subFolders != null)
                {
                    AddContentToTreeNode(mviFld.subFolders, tmpNode);
                }
            }
        }

        /// <summary>
        /// Runs after the node change that BeforeSelect allowed. Derives the search term from the
        /// node text, drops all per-folder images and results, loads the folder's saved icon,
        /// background and raw sources, and offers a rescan when recorded files have vanished.
        /// renameToolStripMenuItem_Click also calls it directly with a null event argument.
        /// </summary>
        private void treeViewMovie_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                //si Ignorer les () était sélectionné, on recalule et on filtre le nom
                if (Properties.Settings.Default.UserIgnoreParenthesis && treeViewMovie.SelectedNode.Text.Contains("(") && treeViewMovie.SelectedNode.Text.Contains(")"))
                {
                    // Cuts from the first "(" to after the last ")", with the spaces or
                    // underscores before it. For example, "Alien (1979)" gives start 6 and end 12,
                    // leaving "Alien".
                    int start = treeViewMovie.SelectedNode.Text.IndexOf("(");
                    // One is added so the cut goes past the ")" itself.
                    int end = treeViewMovie.SelectedNode.Text.LastIndexOf(")") + 1;
                    strCurrentMovie = treeViewMovie.SelectedNode.Text.Substring(0, start).TrimEnd(' ', '_') + treeViewMovie.SelectedNode.Text.Substring(end);
                }
                else
                {
                    strCurrentMovie = treeViewMovie.SelectedNode.Text;
                }
                //on remplace les _ par des espaces, et on retire les ' qui dérangent pour la recherche
                strCurrentMovie = strCurrentMovie.Replace("_", " ");
                strCurrentMovie = strCurrentMovie.Replace("'", " ");
                // The text box shows the derived term so the user can edit it before pressing
                // Enter or the find button.
                tbxFindMovie.Text = strCurrentMovie;

                // Everything from the previous folder is disposed and reset before the new
                // folder's files load, so no image from it can end up saved into this one.
                currentSyno = null;
                if(imgIcon != null)
                    imgIcon.Dispose();
                imgIcon = null;
                if (imgJacket != null)
                    imgJacket.Dispose();
                imgJacket = null;
                if (imgBackground != null)
                    imgBackground.Dispose();
                imgBackground = null;

                // Old results and enabled add buttons belong to the previous folder; a new search
                // is needed before anything can be downloaded.
                listFilmResult = null;
                lstMovies.Items.Clear();
                btnAddAll.Enabled = false;
                btnAddIcon.Enabled = false;
                btnAddSynopsisAll.Enabled = false;
                btnAddSynopsisBackground.Enabled = false;
                btnAddSynopsisImage.Enabled = false;
                btnAddSynopsisText.Enabled = false;

                // The unsaved flag is cleared because BeforeSelect has already saved or discarded
                // the previous folder's changes.
                tStripModifiedLabel.Visible = false;

                tStripStatusLabel.Text = string.Empty;

                // File names recorded in the scan for this folder; empty means none was recorded,
                // and the names are relative to the folder.
                string iconFilname = mviTree.FindIconFilename(treeViewMovie.SelectedNode.FullPath);
                string backgroundFilname = mviTree.FindBackgroundFilename(treeViewMovie.SelectedNode.FullPath);

                bool errorExit = false;

                if (!String.IsNullOrEmpty(iconFilname))
                {
                    // A recorded file that no longer exists on disk means the scan is stale;
                    // errorExit then skips the background check and triggers the warning below.
                    if (!File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, iconFilname)))
                    {
                        errorExit = true;
                    }
                    else
                    {
                        // The previous preview is disposed before being replaced, since each
                        // preview image is owned by the form.
                        Bitmap b = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, iconFilname));
                        if (picIcon.Image != null)
                            picIcon.Image.Dispose();
                        picIcon.Image = b;
                        // The icon is shown centered at its own size, while the background below
                        // is zoomed to fit the box.
                        picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                    }
                }
                else
                {
                    picIcon.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                    picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                }

                // When errorExit is already set, this else branch also runs, so the synopsis box
                // falls back to the panneau_interdit image.
                if (!String.IsNullOrEmpty(backgroundFilname) && !errorExit)
                {
                    if (!File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, backgroundFilname)))
                    {
                        errorExit = true;
                    }
                    else
                    {
                        Bitmap b = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, backgroundFilname));
                        if (picSynopsis.Image != null)
                            picSynopsis.Image.Dispose();
                        picSynopsis.Image = b;
                        picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    }
                }
                else
                {
                    picSynopsis.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                    picSynopsis.SizeMode = PictureBoxSizeMode.CenterImage;
                }

                // The raw sources are loaded separately from the rendered previews so that
                // template changes and saves work from the originals.
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.IconFile)))
                {
                    imgIcon = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.IconFile));
                }
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.PosterFile)))
                {
                    imgJacket = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.PosterFile));
                }
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.BackgroundFile)))
                {
                    imgBackground = ImageTools.LoadBitmap(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.BackgroundFile));
                }
                // The synopsis XML is deserialized into currentSyno; if the file is absent,
                // currentSyno stays null from the reset above.
                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.SynopsisFile)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Synopsis));
                    TextReader reader = new StreamReader(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.SynopsisFile));
                    currentSyno = (Synopsis)serializer.Deserialize(reader);
                    reader.Close();
                }

                // Stays No unless the warning is shown; the warning has only an OK button, so a
                // stale scan always leads to the refresh below.
                DialogResult result = DialogResult.No;
                if (errorExit)
                {
                    result = MessageBox.Show(resources.GetString("msgInfoFileFolderChanged"), resources.GetString("msgWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                if (result == DialogResult.OK)
                {
                    // A refresh rescans the whole root and rebuilds the tree, so the current
                    // selection is lost.
                    tsbtnRefreshScan_Click(sender, e);
                }
                else
                {
                    // A red node, meaning no icon yet, gets the user's default templates
                    // preselected; any other node gets no selection in either combo.
                    if (treeViewMovie.SelectedNode.ForeColor == Color.Red)
                    {
                        tscboTemplateIcon.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;
                        tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
                    }
                    else
                    {
                        tscboTemplateIcon.SelectedItem = null;
                        tscboTemplateSynopsis.SelectedItem = null;
                    }
                }

                // Runs last so the menu states reflect the images and synopsis just loaded.
                ajustControls();
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Fills lstMovies with one row per result. The column order matters: SubItems[2] holds the
        /// link and SubItems[3] the provider path, which the add buttons and
        /// lstMovies_SelectedIndexChanged read back.
        /// </summary>
        private void FillMovieInfo()
        {
            lstMovies.Items.Clear();

            for (int i = 0; i < listFilmResult.Count; i++)
            {
                // The title is HTML-decoded for display, so "Am&eacute;lie" appears as "Amélie";
                // the other columns are only trimmed.
                ListViewItem lvItem = new ListViewItem(System.Web.HttpUtility.HtmlDecode(listFilmResult[i].Title.Trim()));
                lvItem.SubItems.Add(listFilmResult[i].Provider.Trim());
                lvItem.SubItems.Add(listFilmResult[i].Link.Trim());
                lvItem.SubItems.Add(listFilmResult[i].ProviderPath.Trim());
                lstMovies.Items.Add(lvItem);
            }
        }

        /// <summary>
        /// Rescans the current root with the same steps as a new scan, skipping the folder dialog;
        /// nothing happens when no scan exists yet.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (mviTree != null)
                {
                    tStripStatusLabel.Text = resources.GetString("msgInfoBrowsingFolders");
                    tStripStatusLabel.Visible = true;
                    // DoEvents lets the status text repaint before the scan, which runs on the UI
                    // thread and blocks it.
                    Application.DoEvents();

                    string tmpRootPath = mviTree.rootPath;
                    mviTree = new MovieTree(tmpRootPath);
                    XmlSerializer serializer = new XmlSerializer(typeof(MovieTree));
                    TextWriter writer = new StreamWriter(Path.Combine(Application.StartupPath, Properties.Settings.Default.ScanFilename));
                    serializer.Serialize(writer, mviTree);
                    writer.Close();

                    tStripStatusLabel.Visible = false;

                    picIcon.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                    picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
                    picSynopsis.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                    picSynopsis.SizeMode = PictureBoxSizeMode.CenterImage;

                    lstMovies.Items.Clear();
                    FillTreeview();
                    // Called because the previews were reset to the panneau_interdit image while
                    // the raw images keep their previous values.
                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit raises FormClosing, so unsaved changes are still offered for saving
            // and the exit can be cancelled there.
            Application.Exit();
        }

        /// <summary>
        /// Opens the parameters dialog with the provider config list; on OK reloads the settings
        /// and re-renders the icon from imgIcon with the selected template.
        /// </summary>
        private void parametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmParameters frmParam = new frmParameters(cstrConfigFiles);
            DialogResult res = frmParam.ShowDialog();
            if (res == DialogResult.OK)
            {
                Properties.Settings.Default.Reload();

                if (imgIcon != null)
                {
                    if (picIcon.Image != null)
                        picIcon.Image.Dispose();
                    if (tscboTemplateIcon.SelectedItem != null)
                        picIcon.Image = tplIcon.ApplyTemplate(imgIcon, tscboTemplateIcon.SelectedItem.ToString());
                    // Falls back to the panneau_interdit image when ApplyTemplate returns null.
                    if (picIcon.Image == null)
                        picIcon.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                }
                ajustControls();
            }
        }

        /// <summary>
        /// Locks the tree and the search controls so neither the term nor the folder can change
        /// mid-search, sets up the progress bar, and starts the search worker. RunWorkerCompleted
        /// unlocks everything again.
        /// </summary>
        private void GetMovieInfoPrepare()
        {
            try
            {
                treeViewMovie.Enabled = false;
                lblSearch.Enabled = false;
                tbxFindMovie.Enabled = false;
                btnFindMovie.Enabled = false;
                tStripProgressBar.Visible = true;
                // One step per config file; only providers enabled in UserProviders report
                // progress, so the bar can stop short of its maximum.
                tStripProgressBar.Maximum = cstrConfigFiles.Count;
                tStripStatusLabel.Visible = true;
                tStripStatusLabel.Text = resources.GetString("msgSearchingThroughProviders");
                listFilmResult = null;
                // RunWorkerAsync throws if the worker is still running; the catch reports that
                // through ErrorHandling.
                bkgWorkerSearchMovie.RunWorkerAsync();
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Runs on a worker thread and queries each enabled provider in turn, appending every
        /// result to listFilmResult. An exception is stored in e.Result so RunWorkerCompleted can
        /// report it on the UI thread; results gathered before the failure are still shown.
        /// </summary>
        private void bkgWorkerScan_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                foreach (string flFile in cstrConfigFiles)
                {
                    if (!bkgWorkerSearchMovie.CancellationPending)
                    {
                        MyMP mp = new MyMP(flFile);
                        // A provider is queried only if its Name appears in the user's enabled
                        // provider setting.
                        if (Properties.Settings.Default.UserProviders.Contains(mp.Name))
                        {
                            if (listFilmResult == null)
                            {
                                listFilmResult = new List<MovieInfoSearchResult>();
                            }

                            // The term is lowercased before it reaches the providers, so "Alien"
                            // is sent as "alien".
                            List<MovieInfoSearchResult> searchResults = mp.Search(strCurrentMovie.ToLower());
                            foreach (MovieInfoSearchResult rsltTmp in searchResults)
                            {
                                if(listFilmResult != null)
                                    listFilmResult.Add(rsltTmp);
                            }

                            // The value 1 is ignored; the handler only advances the bar by its
                            // Step of 1.
                            bkgWorkerSearchMovie.ReportProgress(1);
                        }
                        mp = null;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exc)
            {
                e.Result = exc;
            }
        }

        /// <summary>
        /// Runs on the UI thread once per provider queried.
        /// </summary>
        private void bkgWorkerScan_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            tStripProgressBar.PerformStep();
        }

        /// <summary>
        /// Runs on the UI thread after the search, reports any stored exception, then shows
        /// whatever results exist and unlocks the controls.
        /// </summary>
        private void bkgWorkerScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                ErrorHandling.HandleError((Exception)e.Result);
            }

            if (listFilmResult == null)
            {
                listFilmResult = new List<MovieInfoSearchResult>();
            }
            
            FillMovieInfo();
           
            tStripProgressBar.Visible = false;
            // ajustControls reads this text: zero results make it start with "0", which enables
            // manual synopsis editing.
            tStripStatusLabel.Text = listFilmResult.Count.ToString() + resources.GetString("msgResultFound");
            lblSearch.Enabled = true;
            tbxFindMovie.Enabled = true;
            btnFindMovie.Enabled = true;
            treeViewMovie.Enabled = true;
            ajustControls();

        }

        /// <summary>
        /// Waits, pumping messages, until the prefetch worker finishes, lets the user pick from the
        /// poster dialog if several covers exist, and returns a copy of tmpIcon, or null when
        /// nothing was fetched or picked.
        /// </summary>
        private Image GetImage(string strURL, string strProvider)
        {
            // DoEvents keeps the window painting while the worker downloads.
            while (bkgWorkerGetMovieInfo.IsBusy)
            {
                Application.DoEvents();
            }

            if (fCurrentPosterSelect != null)
            {
                if (fCurrentPosterSelect.ShowDialog() == DialogResult.OK)
                {
                    tmpIcon = fCurrentPosterSelect.imgSelection;
                }
            }

            if (tmpIcon == null)
            {
                return null;
            }
            else
            {
                // A copy is returned because callers dispose or replace their image later, and
                // tmpIcon must stay intact for further clicks on the same result.
                return ImageTools.DuplicateImage(tmpIcon);
            }
        }

        /// <summary>
        /// Fills only the ref arguments that arrive as null, so callers pass a throwaway non-null
        /// Bitmap or Synopsis for the parts they want left alone. For example, btnAddSynopsisImage
        /// passes a null jacket and a 100x100 placeholder background, so only the poster is filled.
        /// </summary>
        private void GetSynopsis(string strURL, string strProvider, ref Image jacket, ref Image background, ref Synopsis synopsis)
        {
            try
            {
                while (bkgWorkerGetMovieInfo.IsBusy)
                {
                    Application.DoEvents();
                }

                if (jacket == null)
                {
                    if (fCurrentPosterSelect != null)
                    {
                        // The dialog is hidden first because ShowDialog throws on a form that is
                        // already visible.
                        fCurrentPosterSelect.Hide();
                        if (fCurrentPosterSelect.ShowDialog(this) == DialogResult.OK)
                        {
                            tmpJacket = fCurrentPosterSelect.imgSelection;
                        }
                    }
                    if (tmpJacket != null)
                    {
                        // Copied so that disposing imgJacket later does not destroy tmpJacket.
                        jacket = ImageTools.DuplicateImage(tmpJacket);
                    }
                }

                if (background == null)
                {
                    if (fCurrentBackgroundSelect != null)
                    {
                        // Hidden for the same reason as the poster dialog above.
                        fCurrentBackgroundSelect.Visible = false;
                        if (fCurrentBackgroundSelect.ShowDialog(this) == DialogResult.OK)
                        {
                            tmpBackground = fCurrentBackgroundSelect.imgSelection;
                        }
                    }
                    if (tmpBackground != null)
                    {
                        background = ImageTools.DuplicateImage(tmpBackground);
                    }
                }

                if (synopsis == null)
                {
                    // Assigns the same object as tmpSynopsis, so edits made later through
                    // currentSyno also show through tmpSynopsis.
                    synopsis = tmpSynopsis;
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Replaces the raw icon with the one fetched for the selected result and renders it with
        /// the chosen icon template. The progress bar has a maximum of 2 for the two steps, and the
        /// status text is saved and restored around the work.
        /// </summary>
        private void btnAddIcon_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    string tmpLabel = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();

                    if (imgIcon != null)
                    {
                        imgIcon.Dispose();
                    }
                    // SubItems[2] is the link and SubItems[3] the provider path, in the column
                    // order set by FillMovieInfo.
                    imgIcon = GetImage(lstMovies.SelectedItems[0].SubItems[2].Text,
                        lstMovies.SelectedItems[0].SubItems[3].Text);

                    tStripProgressBar.PerformStep();

                    // No image available: the panneau_interdit image is shown and the unsaved flag
                    // is left unchanged.
                    if (imgIcon == null)
                    {
                        picIcon.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                    }
                    else
                    {
                        if (picIcon.Image != null)
                            picIcon.Image.Dispose();
                        // With no icon template selected, SelectedItem is null and ToString
                        // throws; the catch below reports it.
                        picIcon.Image = tplIcon.ApplyTemplate(imgIcon, tscboTemplateIcon.SelectedItem.ToString());
                        tStripModifiedLabel.Visible = true;
                    }
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = tmpLabel;
                    Application.DoEvents();
                    
                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Re-renders the icon from the raw imgIcon with the newly chosen template, marks the
        /// folder modified, and saves the choice as the user's default. Nothing happens while no
        /// raw icon exists.
        /// </summary>
        private void tscboTemplateIcon_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (imgIcon != null)
                {
                    if (picIcon.Image != null)
                        picIcon.Image.Dispose();
                    picIcon.Image = tplIcon.ApplyTemplate(imgIcon, tscboTemplateIcon.SelectedItem.ToString());
                    tStripModifiedLabel.Visible = true;
                    Properties.Settings.Default.UserDefaultIconTemplate = tscboTemplateIcon.SelectedItem.ToString();
                    Properties.Settings.Default.Save();

                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Fetches only the poster for the synopsis; the background and synopsis text stay as they
        /// are, and the result is re-rendered with the selected synopsis template.
        /// </summary>
        private void btnAddSynopsisImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    string tmpLabel = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();

                    // A non-null throwaway, so GetSynopsis leaves currentSyno alone; whatever it
                    // receives is discarded.
                    Synopsis synopsis = new Synopsis();
                    if (imgJacket != null)
                        imgJacket.Dispose();
                    imgJacket = null;

                    // A non-null placeholder, so GetSynopsis does not fill a background here.
                    Image imgPlaceHolder = new Bitmap(100, 100);

                    GetSynopsis(lstMovies.SelectedItems[0].SubItems[2].Text,
                        lstMovies.SelectedItems[0].SubItems[3].Text, ref imgJacket, ref imgPlaceHolder, ref synopsis);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    // The render always uses the form's current imgBackground and currentSyno, and
                    // only imgJacket has changed.
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = tmpLabel;
                    Application.DoEvents();
                    
                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Fetches only the synopsis text; currentSyno is set to null so GetSynopsis fills it,
        /// while two placeholders keep the poster and background out.
        /// </summary>
        private void btnAddSynopsisText_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    string tmpLabel = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();

                    Image tmpImg = new Bitmap(100, 100);
                    Image tmpImg2 = new Bitmap(100, 100);

                    currentSyno = null;

                    GetSynopsis(lstMovies.SelectedItems[0].SubItems[2].Text,
                        lstMovies.SelectedItems[0].SubItems[3].Text, ref tmpImg, ref tmpImg2, ref currentSyno);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = tmpLabel;
                    Application.DoEvents();
                    
                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Re-renders the synopsis background from the raw parts with the chosen template, marks
        /// the folder modified, and saves the choice as the default. Nothing happens while all
        /// three inputs are null.
        /// </summary>
        private void tscboTemplateSynopsis_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (imgJacket != null || imgBackground != null || currentSyno != null)
                {
                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    Properties.Settings.Default.UserDefaultSynopsisTemplate = tscboTemplateSynopsis.SelectedItem.ToString();
                    Properties.Settings.Default.Save();

                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Fetches only the background image; the throwaway Bitmap and Synopsis keep the poster and
        /// text unchanged.
        /// </summary>
        private void btnAddSynopsisBackground_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    string tmpLabel = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();

                    Synopsis synopsis = new Synopsis();

                    //on initialise un pointeur vide
                    Image tmp = new Bitmap(100, 100);

                    // imgBackground is cleared so GetSynopsis sees null and fills it.
                    if (imgBackground != null)
                        imgBackground.Dispose();
                    imgBackground = null;

                    GetSynopsis(((ListView)lstMovies).SelectedItems[0].SubItems[2].Text,
                        ((ListView)lstMovies).SelectedItems[0].SubItems[3].Text, ref tmp, ref imgBackground, ref synopsis);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = tmpLabel;
                    Application.DoEvents();
                    
                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Fetches poster, background and synopsis together by clearing all three fields before
        /// calling GetSynopsis, then renders them with the selected template.
        /// </summary>
        private void btnAddSynopsisAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    string tmpLabel = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 2;
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();

                    currentSyno = null;
                    if (imgJacket != null)
                        imgJacket.Dispose();
                    imgJacket = null;
                    if (imgBackground != null)
                        imgBackground.Dispose();
                    imgBackground = null;

                    GetSynopsis(((ListView)lstMovies).SelectedItems[0].SubItems[2].Text,
                        ((ListView)lstMovies).SelectedItems[0].SubItems[3].Text, ref imgJacket, ref imgBackground, ref currentSyno);

                    tStripProgressBar.PerformStep();

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = tmpLabel;
                    Application.DoEvents();
                    
                    ajustControls();

                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }
        
        /// <summary>
        /// Toolbar button that reuses the menu handler.
        /// </summary>
        private void tsbtnNewScan_Click(object sender, EventArgs e)
        {
            newScanToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Toolbar button that reuses the menu handler.
        /// </summary>
        private void tsbtnRefreshScan_Click(object sender, EventArgs e)
        {
            refreshToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Shows the about dialog modally.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                frmAPropos frmApp = new frmAPropos();
                frmApp.ShowDialog();
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Saves without asking, because the user requested it explicitly.
        /// </summary>
        private void saveImagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveImages(false);
        }

        /// <summary>
        /// Writes the pending changes for the selected folder: icon files, synopsis background
        /// files, synopsis XML, the DuneFolder file, and the updated scan, in that order, each
        /// running only while earlier steps succeeded. Returns true when nothing was pending, the
        /// user declined, or everything saved, and false when a step failed or the folder is gone.
        /// BeforeSelect, FormClosing and the bulk actions stop on false.
        /// </summary>
        private bool SaveImages(bool blnMessage)
        {
            bool success = true;
            bool cancel = false;

            string strFileIcon = null;
            string strFileSyno = null;
            string strLabel = String.Empty;
            bool blnLabel = false;

            try
            {
                // The unsaved flag is the only trigger; without it nothing is written and true is
                // returned.
                if (tStripModifiedLabel.Visible)
                {
                    if (blnMessage)
                    {
                        // Declining sets cancel, which skips every write below; strLabel keeps its
                        // empty start value, so the status label ends up emptied and hidden.
                        if (MessageBox.Show(resources.GetString("msgQuestionSaveFile"), resources.GetString("msgSaving"), MessageBoxButtons.YesNo) != DialogResult.Yes)
                            cancel = true;
                    }

                    if (!cancel)
                    {
                        // The folder was renamed or removed outside the program; returning false
                        // keeps the selection or the form open.
                        if (!Directory.Exists(treeViewMovie.SelectedNode.FullPath))
                        {
                            MessageBox.Show(resources.GetString("msgErrorCantSaveFolderChange"), resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        strLabel = tStripStatusLabel.Text;
                        blnLabel = tStripStatusLabel.Visible;
                        // Five, one per PerformStep call below.
                        tStripProgressBar.Maximum = 5;
                        tStripProgressBar.Value = 0;
                        tStripProgressBar.Visible = true;
                        tStripStatusLabel.Text = resources.GetString("msgInfoSavingImages");
                        tStripStatusLabel.Visible = true;
                        Application.DoEvents();
                    }


                    if (imgIcon != null)
                    {
                        if (success && !cancel)
                        {
                            try
                            {
                                // A name relative to the folder, such as ".Icon.png" when the
                                // format setting is "png"; it goes into the DuneFolder file's
                                // icon_path and into the scan.
                                strFileIcon = ".Icon." + Properties.Settings.Default.UserImageFormat;
                                //solution de contournement pour le " donnée GDI+ manquante du au provider"
                                try
                                {
                                    // Write errors here are swallowed, as the French note above
                                    // says, so strFileIcon is still set even when the file was not
                                    // written.
                                    ImageTools.SaveImage(picIcon, Path.Combine(treeViewMovie.SelectedNode.FullPath, strFileIcon));
                                }
                                catch (Exception) { }
                                if (imgIcon != null)
                                {
                                    try
                                    {
                                        // The raw icon is kept as PNG under IconFile so
                                        // templateMassiveUpdate can later re-render it with
                                        // another template.
                                        imgIcon.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.IconFile), System.Drawing.Imaging.ImageFormat.Png);
                                    }
                                    catch (Exception) { }
                                }
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(
                                    resources.GetString("msgErrorSavingIcon") + "\n" +
                                    exc.Message + "\n\n" +
                                    resources.GetString("msgErrorPile") + "\n" +
                                    exc.StackTrace);
                                success = false;
                            }
                        }
                    }

                    tStripProgressBar.PerformStep();

                    // A background is composed when any of its three inputs exists, even if only
                    // the synopsis text does.
                    if (imgJacket != null || imgBackground != null || currentSyno != null)
                    {
                        if (success && !cancel)
                        {
                            try
                            {
                                // Relative name such as ".Background.png"; it becomes
                                // background_path in the DuneFolder file.
                                strFileSyno = ".Background." + Properties.Settings.Default.UserImageFormat;
                                //solution de contournement pour le " donnée GDI+ manquante du au provider"
                                try
                                {
                                    ImageTools.SaveImage(picSynopsis, Path.Combine(treeViewMovie.SelectedNode.FullPath, strFileSyno));
                                }
                                catch (Exception) { }
                                // The raw parts are written only with UserSaveSynoInfo set;
                                // templateMassiveUpdate needs PosterFile and SynopsisFile, so
                                // folders saved without them are skipped there.
                                if (Properties.Settings.Default.UserSaveSynoInfo)
                                {
                                    if (imgJacket != null)
                                    {
                                        try
                                        {
                                            imgJacket.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.PosterFile), System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                        catch (Exception) { }
                                    }
                                    if (imgBackground != null)
                                    {
                                        try
                                        {
                                            imgBackground.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.BackgroundFile), System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                        catch (Exception) { }
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(
                                    resources.GetString("msgErrorSavingBackground") + "\n" +
                                    exc.Message + "\n\n" +
                                    resources.GetString("msgErrorPile") + "\n" +
                                    exc.StackTrace);
                                success = false;
                            }
                        }
                    }

                    tStripProgressBar.PerformStep();

                    if (currentSyno != null)
                    {
                        // The synopsis XML is also tied to UserSaveSynoInfo and is what
                        // AfterSelect reads back.
                        if (success && !cancel && Properties.Settings.Default.UserSaveSynoInfo)
                        {
                            try
                            {
                                XmlSerializer serializer = new XmlSerializer(typeof(Synopsis));
                                TextWriter writer = new StreamWriter(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.SynopsisFile));
                                serializer.Serialize(writer, currentSyno);
                                writer.Close();

                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(
                                    resources.GetString("msgErrorSavingSynopsis") + "\n" +
                                    exc.Message + "\n\n" +
                                    resources.GetString("msgErrorPile") + "\n" +
                                    exc.StackTrace);
                                success = false;
                            }
                        }
                    }

                    tStripProgressBar.PerformStep();

                    // An existing DuneFolder file is loaded first, so keys not set below keep
                    // their values.
                    if (!String.IsNullOrEmpty(strFileIcon) || !String.IsNullOrEmpty(strFileSyno))
                    {
                        if (success && !cancel)
                        {
                            try
                            {
                                DuneFolder duneFld;
                                int intMovie = mviTree.MovieCount(treeViewMovie.SelectedNode.FullPath);
                                if (File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.DuneFolderFilename)))
                                {
                                    duneFld = new DuneFolder(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.DuneFolderFilename));
                                }
                                else
                                {
                                    duneFld = new DuneFolder();
                                }

                                if (!String.IsNullOrEmpty(strFileIcon))
                                {
                                    duneFld.icon_path = strFileIcon;
                                    duneFld.icon_valign = "center";
                                    // Icon only, no background, and exactly one movie: media_url
                                    // points at that file so that choosing the folder plays it
                                    // directly.
                                    if (Properties.Settings.Default.UserAutoLaunch && String.IsNullOrEmpty(strFileSyno) && intMovie == 1)
                                    {
                                        duneFld.media_url = mviTree.GetMovieFolder(treeViewMovie.SelectedNode.FullPath).movies[0].fileName;
                                    }
                                }

                                if (!String.IsNullOrEmpty(strFileSyno))
                                {
                                    duneFld.background_path = strFileSyno;
                                    // The background is declared as 1920 by 1080, matching the
                                    // content box bounds set further down.
                                    duneFld.background_width = 1920;
                                    duneFld.background_height = 1080;

                                    // Looks at the node's children: any folder child (ImageIndex
                                    // 0) sets blnTreeFolder, and strTreeMovie ends up as the text
                                    // of the last file child.
                                    bool blnTreeFolder = false;
                                    String strTreeMovie = "";
                                    foreach (TreeNode tmpFolder in treeViewMovie.SelectedNode.Nodes)
                                    {
                                        if (tmpFolder.ImageIndex == 0)
                                        {
                                            blnTreeFolder = true;
                                        }
                                        if (tmpFolder.ImageIndex == 1)
                                        {
                                            strTreeMovie = tmpFolder.Text;
                                        }
                                    }

                                    //si un seul fichier dans le dossier : lancement automatique
                                    if (!blnTreeFolder && intMovie == 1)
                                    {
                                        // One movie and no subfolders: the background fills the
                                        // screen, all browsing chrome is switched off, and a
                                        // launcher subfolder is written whose own DuneFolder
                                        // points back to the movie. For example, "Alien.mkv" gives
                                        // media_url "../Alien.mkv".
                                        duneFld.background_x = 0;
                                        duneFld.background_y = 0;

                                        duneFld.caption_font_size = "small";
                                        duneFld.num_cols = 1;
                                        duneFld.num_rows = 1;
                                        duneFld.paint_captions = "no";
                                        duneFld.paint_content_box_background = "no";
                                        duneFld.paint_help_line = "no";
                                        duneFld.paint_icon_selection_box = "no";
                                        duneFld.paint_path_box = "no";
                                        duneFld.paint_scrollbar = "no";
                                        duneFld.paint_icons = "no";
                                        duneFld.background_order = "after_all";

                                        // The launcher folder is created only when missing; its
                                        // DuneFolder file is rewritten each time.
                                        if (!Directory.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.MovieLauncherFolder)))
                                        {
                                            Directory.CreateDirectory(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.MovieLauncherFolder));
                                        }
                                        DuneFolder launcherFolder = new DuneFolder();
                                        launcherFolder.media_url = "../" + strTreeMovie;
                                        launcherFolder.Save(Path.Combine(treeViewMovie.SelectedNode.FullPath, Properties.Settings.Default.MovieLauncherFolder));
                                    }

                                    //si facette pour avoir l'image de fond, on change le paramètre des Dune Folders
                                    //ou s'il n'y a plus qu'un seul film (remplace le dossier de lancement automatique
                                    else if (Properties.Settings.Default.UserHideDuneInterface || intMovie > 1)
                                    {
                                        // An icon size setting of 300 gives a 6x3 grid; any other
                                        // value gives 7x4.
                                        if (Properties.Settings.Default.UserDefautIconSize == 300)
                                        {
                                            duneFld.num_cols = 6;
                                            duneFld.num_rows = 3;
                                        }
                                        else
                                        {
                                            duneFld.num_cols = 7;
                                            duneFld.num_rows = 4;
                                        }
                                        // Captions are painted only when the folder holds more
                                        // than one movie.
                                        duneFld.paint_captions = intMovie > 1 ? "yes" : "no";
                                        duneFld.paint_icons = "yes";
                                        duneFld.paint_help_line = "no";
                                        duneFld.paint_path_box = "no";
                                        duneFld.paint_content_box_background = "no";

                                        // The content box runs from 1 to 1918 by 1 to 1078, one
                                        // pixel inside the 1920x1080 background, with padding on
                                        // each side.
                                        duneFld.content_box_x = 1;
                                        duneFld.content_box_y = 1;
                                        duneFld.content_box_width = 1918;
                                        duneFld.content_box_height = 1078;
                                        duneFld.content_box_padding_left = 40;
                                        duneFld.content_box_padding_right = 25;
                                        duneFld.content_box_padding_top = 40;
                                        duneFld.content_box_padding_bottom = 40;

                                        duneFld.background_order = "before_all";
                                    }
                                }
                                // Save is given the folder path, while the constructor above was
                                // given the file path.
                                duneFld.Save(treeViewMovie.SelectedNode.FullPath);
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(
                                    resources.GetString("msgErrorSavingDuneFolder") + "\n" +
                                    exc.Message + "\n\n" +
                                    resources.GetString("msgErrorPile") + "\n" +
                                    exc.StackTrace);
                                success = false;
                            }
                        }
                    }

                    tStripProgressBar.PerformStep();
                    if (success && !cancel)
                    {
                        // The new file names are recorded in the scan, and the scan is written
                        // back so that a restart shows the same colors.
                        mviTree.UpdateMovieFolder(treeViewMovie.SelectedNode.FullPath, strFileIcon, strFileSyno);
                        XmlSerializer serializer = new XmlSerializer(typeof(MovieTree));
                        TextWriter writer = new StreamWriter(Path.Combine(Application.StartupPath, Properties.Settings.Default.ScanFilename));
                        serializer.Serialize(writer, mviTree);
                        writer.Close();

                        // Recolors the node to match FillTreeview's scheme: both images give blue,
                        // and an icon alone gives green unless the node was already blue.
                        if (!String.IsNullOrEmpty(strFileIcon) && !String.IsNullOrEmpty(strFileSyno))
                        {
                            treeViewMovie.SelectedNode.ForeColor = Color.Blue;
                        }
                        else if (!String.IsNullOrEmpty(strFileIcon))
                        {
                            if (treeViewMovie.SelectedNode.ForeColor != Color.Blue)
                            {
                                treeViewMovie.SelectedNode.ForeColor = Color.Green;
                            }
                            else if (treeViewMovie.SelectedNode.ForeColor != Color.Blue && treeViewMovie.SelectedNode.ForeColor != Color.Green)
                            {
                                treeViewMovie.SelectedNode.ForeColor = Color.Red;
                            }
                        }
                    }
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = strLabel;
                    tStripStatusLabel.Visible = blnLabel;
                    Application.DoEvents();

                }


                // Cleared after a success or a decline; after a failure the flag stays set, so the
                // next node change or close asks again.
                if (success || cancel)
                {
                    tStripModifiedLabel.Visible = false;
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }

            if (!success)
            {
                return cancel;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Toolbar save; same as the menu item.
        /// </summary>
        private void tsbtnSave_Click(object sender, EventArgs e)
        {
            SaveImages(false);
        }

        /// <summary>
        /// Runs before the selection moves; cancelling keeps the old node selected and AfterSelect
        /// does not fire.
        /// </summary>
        private void treeViewMovie_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!SaveImages(true))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fetches the poster, background and synopsis first, then the icon, rendering each with
        /// its selected template; the progress bar counts these four steps.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstMovies.SelectedItems.Count > 0)
                {
                    string tmpLabel = tStripStatusLabel.Text;
                    tStripStatusLabel.Text = resources.GetString("msgInfoDownloadingInfo");
                    tStripProgressBar.Visible = true;
                    tStripProgressBar.Maximum = 4;
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();

                    currentSyno = null;
                    if (imgJacket != null)
                        imgJacket.Dispose();
                    imgJacket = null;
                    if (imgBackground != null)
                        imgBackground.Dispose();
                    imgBackground = null;

                    GetSynopsis(((ListView)lstMovies).SelectedItems[0].SubItems[2].Text,
                        ((ListView)lstMovies).SelectedItems[0].SubItems[3].Text, ref imgJacket, ref imgBackground, ref currentSyno);

                    tStripProgressBar.PerformStep();
                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    tStripProgressBar.PerformStep();

                    // When the provider returned several covers, GetImage shows the same poster
                    // dialog again, this time choosing the icon.
                    imgIcon = GetImage(((ListView)lstMovies).SelectedItems[0].SubItems[2].Text,
                        ((ListView)lstMovies).SelectedItems[0].SubItems[3].Text);

                    tStripProgressBar.PerformStep();

                    if (imgIcon == null)
                    {
                        picIcon.Image = Dune_Explorer_2.Properties.Resources.panneau_interdit;
                    }
                    else
                    {
                        if (picIcon.Image != null)
                            picIcon.Image.Dispose();
                        picIcon.Image = tplIcon.ApplyTemplate(imgIcon, tscboTemplateIcon.SelectedItem.ToString());
                        tStripModifiedLabel.Visible = true;
                    }
                    tStripProgressBar.PerformStep();
                    tStripProgressBar.Visible = false;
                    tStripStatusLabel.Text = tmpLabel;
                    Application.DoEvents();

                    ajustControls();

                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Offers to save pending changes and keeps the form open when saving fails.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!SaveImages(true))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Opens the synopsis editor with currentSyno, which may be null; on OK takes the edited
        /// synopsis, switches to the default synopsis template and re-renders.
        /// </summary>
        private void synopsisEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmEditSynopsis frmSyno = new frmEditSynopsis(currentSyno);
                if (frmSyno.ShowDialog() == DialogResult.OK)
                {
                    tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;

                    currentSyno = frmSyno.synopsis;

                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    
                    ajustControls();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Toolbar edit button; same as the menu item.
        /// </summary>
        private void tsbtnEditSynopsis_Click(object sender, EventArgs e)
        {
            synopsisEditToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Accepts a drag only over two areas measured from the form's right and bottom edges: one
        /// the size of picIcon and one the size of picSynopsis. For example, with Width 1000 and
        /// picIcon.Width 200, the icon area spans x 797 to 997.
        /// </summary>
        private void frmMain_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                int intX = this.PointToClient(new Point(e.X, e.Y)).X;
                int intY = this.PointToClient(new Point(e.X, e.Y)).Y;
                if ((intX >= (this.Width - picIcon.Width - 3) && intX <= (this.Width - 3) && intY >= (this.Height - staStrip.Height - picSynopsis.Height - picIcon.Height - 40) && intY <= (this.Height - staStrip.Height - picSynopsis.Height - 40)) ||
                    (intX >= (this.Width - picSynopsis.Width) && intX <= this.Width && intY >= (this.Height - staStrip.Height - picSynopsis.Height - 40) && intY <= (this.Height - staStrip.Height - 40)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Uses the same two areas as DragOver: a drop on the icon area loads the first dropped
        /// file as the raw icon, and a drop on the synopsis area loads it as the background. Each
        /// is rendered with the user's default template and marks the folder modified.
        /// </summary>
        private void frmMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                int intX = this.PointToClient(new Point(e.X, e.Y)).X;
                int intY = this.PointToClient(new Point(e.X, e.Y)).Y;
                if (intX >= (this.Width - picIcon.Width - 3) && intX <= (this.Width - 3) && intY >= (this.Height - staStrip.Height - picSynopsis.Height - picIcon.Height - 40) && intY <= (this.Height - staStrip.Height - picSynopsis.Height - 40))
                {
                    try
                    {
                        // Only files[0] is used; any further dropped files are ignored.
                        string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                        
                        Bitmap bmp = ImageTools.LoadBitmap(files[0]);
                        if (bmp != null)
                        {
                            imgIcon = bmp;
                            if (picIcon.Image != null)
                                picIcon.Image.Dispose();
                            tscboTemplateIcon.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;
                            picIcon.Image = tplIcon.ApplyTemplate(imgIcon, tscboTemplateIcon.SelectedItem.ToString());
                            tStripModifiedLabel.Visible = true;
                        }

                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(resources.GetString("msgErrorCantGetImage") + "\n" + exc.Message, resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                else if (intX >= (this.Width - picSynopsis.Width) && intX <= this.Width && intY >= (this.Height - staStrip.Height - picSynopsis.Height - 40) && intY <= (this.Height - staStrip.Height - 40))
                {
                    try
                    {
                        string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                        Bitmap bmp = ImageTools.LoadBitmap(files[0]);
                        if (bmp != null)
                        {
                            imgBackground = bmp;
                            if (picSynopsis.Image != null)
                                picSynopsis.Image.Dispose();
                            tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
                            picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                            picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                            tStripModifiedLabel.Visible = true;
                        }
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(resources.GetString("msgErrorCantGetImage") + "\n" + exc.Message, resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                ajustControls();
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Copies the rendered icon; failures such as a busy clipboard are ignored silently.
        /// </summary>
        private void copyImageWithTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(picIcon.Image);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the raw icon; Clipboard.SetImage throws on null, which the empty catch swallows,
        /// and ajustControls disables the item in that case.
        /// </summary>
        private void copyImageWithoutTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(imgIcon);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Copies the raw poster.
        /// </summary>
        private void copyPosterImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(imgJacket);
                ajustControls();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the raw background.
        /// </summary>
        private void copyBackgroundImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(imgBackground);
                ajustControls();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the rendered synopsis background.
        /// </summary>
        private void copySynopsisImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(picSynopsis.Image);
                ajustControls();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Takes an image from the clipboard, or loads the first file of a copied file list, as the
        /// new raw icon, then renders it with the default icon template. With neither format
        /// present nothing changes.
        /// </summary>
        private void pasteImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                Image img = null;
                if (Clipboard.ContainsImage())
                {
                    img = Clipboard.GetImage();
                }
                else if (Clipboard.ContainsFileDropList())
                {
                    StringCollection files = Clipboard.GetFileDropList();
                    if (files.Count >= 1)
                        img = ImageTools.LoadBitmap(files[0]);
                }

                if (img != null)
                {
                    if (imgIcon != null)
                        imgIcon.Dispose();
                    imgIcon = img;
                    if (picIcon.Image != null)
                        picIcon.Image.Dispose();
                    tscboTemplateIcon.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;
                    picIcon.Image = tplIcon.ApplyTemplate(imgIcon, tscboTemplateIcon.SelectedItem.ToString());
                    tStripModifiedLabel.Visible = true;
                    ajustControls();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same clipboard logic, but the image becomes the raw poster and the synopsis is
        /// re-rendered.
        /// </summary>
        private void pasteImageAsPosterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Image img = null;
                if (Clipboard.ContainsImage())
                {
                    img = Clipboard.GetImage();
                }
                else if (Clipboard.ContainsFileDropList())
                {
                    StringCollection files = Clipboard.GetFileDropList();
                    if (files.Count >= 1)
                        img = ImageTools.LoadBitmap(files[0]);
                }

                if (img != null)
                {
                    if (imgJacket != null)
                        imgJacket.Dispose();
                    imgJacket = img;
                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    ajustControls();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same clipboard logic, but the image becomes the raw background and the synopsis is
        /// re-rendered.
        /// </summary>
        private void pasteImageAsBackgroundToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Image img = null;
                if (Clipboard.ContainsImage())
                {
                    img = Clipboard.GetImage();
                }
                else if (Clipboard.ContainsFileDropList())
                {
                    StringCollection files = Clipboard.GetFileDropList();
                    if (files.Count >= 1)
                        img = ImageTools.LoadBitmap(files[0]);
                }

                if (img != null)
                {
                    if (imgBackground != null)
                        imgBackground.Dispose();
                    imgBackground = img;
                    if (picSynopsis.Image != null)
                        picSynopsis.Image.Dispose();
                    tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
                    picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                    picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                    tStripModifiedLabel.Visible = true;
                    ajustControls();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Searches for the text as typed, without the parenthesis and underscore cleanup that
        /// AfterSelect applies; an empty box does nothing.
        /// </summary>
        private void btnFindMovie_Click(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(tbxFindMovie.Text))
                {
                    strCurrentMovie = tbxFindMovie.Text;
                    GetMovieInfoPrepare();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Enables the add buttons from the chosen provider's capabilities, stops any running
        /// prefetch, discards the previous result's images and dialogs, and starts a new prefetch
        /// for this row. The event also fires when the selection is cleared, which the count check
        /// ignores.
        /// </summary>
        private void lstMovies_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ListView)lstMovies).SelectedItems.Count > 0)
                {
                    //gestion des boutons de téléchargement
                    MyMP mm = new MyMP(((ListView)lstMovies).SelectedItems[0].SubItems[3].Text);
                    btnAddIcon.Enabled = mm.SupportsCover;
                    btnAddSynopsisImage.Enabled = mm.SupportsCover;
                    btnAddSynopsisText.Enabled = mm.SupportsPlot;
                    btnAddSynopsisBackground.Enabled = mm.SupportsBackground;
                    // Both "all" buttons are enabled when the provider supports at least one of
                    // cover, plot or background.
                    btnAddSynopsisAll.Enabled = mm.SupportsCover || mm.SupportsPlot || mm.SupportsBackground;
                    btnAddAll.Enabled = mm.SupportsCover || mm.SupportsPlot || mm.SupportsBackground;
                    mm = null;

                    ajustControls();

                    if (bkgWorkerGetMovieInfo.IsBusy)
                    {
                        bkgWorkerGetMovieInfo.CancelAsync();
                        // The wait must finish before the tmp fields are cleared below, because
                        // the worker writes those fields.
                        while (bkgWorkerGetMovieInfo.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }

                    tmpProvider = ((ListView)lstMovies).SelectedItems[0].SubItems[3].Text;
                    tmpURL = ((ListView)lstMovies).SelectedItems[0].SubItems[2].Text;
                    if (tmpIcon != null)
                        tmpIcon.Dispose();
                    tmpIcon = null;
                    if (tmpJacket != null)
                        tmpJacket.Dispose();
                    tmpJacket = null;
                    if (tmpBackground != null)
                        tmpBackground.Dispose();
                    tmpBackground = null;
                    tmpSynopsis = null;

                    if (fCurrentPosterSelect != null)
                    {
                        fCurrentPosterSelect.DisposeProperly();
                    }
                    fCurrentPosterSelect = null;
                    if (fCurrentBackgroundSelect != null)
                    {
                        fCurrentBackgroundSelect.DisposeProperly();
                    }
                    fCurrentBackgroundSelect = null;

                    tscboTemplateIcon.SelectedItem = Properties.Settings.Default.UserDefaultIconTemplate;
                    tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;

                    // Runs with the tmpProvider and tmpURL just captured from the row.
                    bkgWorkerGetMovieInfo.RunWorkerAsync();
                    
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        private void tbxFindMovie_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the search box behaves like the find button.
                if (e.KeyCode == Keys.Return)
                {
                    btnFindMovie_Click(sender, e);
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Renames the selected folder on disk, rescans from the root, updates the node's text in
        /// place, and replays AfterSelect so the search term and loaded files follow the new name.
        /// The root node is excluded by the Parent check.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewMovie.SelectedNode != null && treeViewMovie.SelectedNode.Parent != null)
                {
                    frmRenameFolder frmRenFldr = new frmRenameFolder(treeViewMovie.SelectedNode.Text);
                    if (frmRenFldr.ShowDialog() == DialogResult.OK)
                    {
                        string tmpLabel = tStripStatusLabel.Text;
                        try
                        {
                            tStripStatusLabel.Text = resources.GetString("msgInfoWorking");
                            tStripProgressBar.Visible = true;
                            tStripProgressBar.Maximum = 3;
                            Application.DoEvents();

                            Directory.Move(Path.Combine(treeViewMovie.SelectedNode.Parent.FullPath, treeViewMovie.SelectedNode.Text), Path.Combine(treeViewMovie.SelectedNode.Parent.FullPath, frmRenFldr.FolderName));

                            tStripProgressBar.PerformStep();

                            // Nodes[0].FullPath is the root path with any trailing backslash
                            // trimmed by FillTreeview.
                            mviTree = new MovieTree(treeViewMovie.Nodes[0].FullPath);
                            XmlSerializer serializer = new XmlSerializer(typeof(MovieTree));
                            TextWriter writer = new StreamWriter(Path.Combine(Application.StartupPath, Properties.Settings.Default.ScanFilename));
                            serializer.Serialize(writer, mviTree);
                            writer.Close();

                            tStripProgressBar.PerformStep();

                            treeViewMovie.SelectedNode.Text = frmRenFldr.FolderName;
                            // Called directly with a null event argument, which AfterSelect only
                            // forwards when it triggers a refresh.
                            treeViewMovie_AfterSelect(sender, null);

                            tStripProgressBar.PerformStep();
                            tStripProgressBar.Visible = false;
                            tStripStatusLabel.Text = tmpLabel;
                            Application.DoEvents();
                        }
                        catch (Exception exc)
                        {
                            tStripProgressBar.Visible = false;
                            tStripStatusLabel.Text = tmpLabel;
                            MessageBox.Show(resources.GetString("msgErrorRenamingFolder") + exc.Message);
                        }
                    }
                    frmRenFldr.Dispose();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }


        /// <summary>
        /// Saves pending changes first, then after confirmation regenerates DuneFolder files under
        /// the selected node through DuneFolder.GenererDuneFolders with a wait cursor.
        /// </summary>
        private void autoUpdateDuneFoldersFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewMovie.SelectedNode != null && SaveImages(true))
                {
                    if (MessageBox.Show(resources.GetString("msgQuestionUpdateDuneFolder1") + treeViewMovie.SelectedNode.FullPath + resources.GetString("msgQuestionUpdateDuneFolder2"), resources.GetString("msgWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        int updt = 0;
                        int err = 0;
                        this.Cursor = Cursors.WaitCursor;
                        DuneFolder.GenererDuneFolders(treeViewMovie.SelectedNode, ref updt, ref err);
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                ErrorHandling.HandleError(exc);
            }
        }

        private void editDuneFolderFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the file with its associated program; the literal name "dune_folder.txt"
                // is used here rather than the DuneFolderFilename setting.
                if (treeViewMovie.SelectedNode != null && File.Exists(Path.Combine(treeViewMovie.SelectedNode.FullPath, "dune_folder.txt")))
                {
                    System.Diagnostics.Process.Start(Path.Combine(treeViewMovie.SelectedNode.FullPath, "dune_folder.txt"));
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Shows the about dialog after the window first appears when the startup setting is on.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.UserShowOnStartup)
                {
                    frmAPropos frmApp = new frmAPropos();
                    frmApp.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Same as the context-menu version but starts at the root node and does not save pending
        /// changes first.
        /// </summary>
        private void autoGenerateAllDunefolderFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(resources.GetString("msgQuestionUpdateDuneFolder1") + treeViewMovie.Nodes[0].FullPath + resources.GetString("msgQuestionUpdateDuneFolder2"), resources.GetString("msgWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int updt = 0;
                    int err = 0;
                    this.Cursor = Cursors.WaitCursor;
                    DuneFolder.GenererDuneFolders(treeViewMovie.Nodes[0], ref updt, ref err);
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Opens the icon template folder in the shell.
        /// </summary>
        private void iconTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, Properties.Settings.Default.IconsTemplateFolder));
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Opens the synopsis template folder in the shell.
        /// </summary>
        private void synopsisTemplatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, Properties.Settings.Default.SynopsisTemplateFolder));
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Opens the providers folder in the shell.
        /// </summary>
        private void providersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, Properties.Settings.Default.ProvidersFolder));
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// The menu-bar items from here on reuse the matching context-menu handlers.
        /// </summary>
        private void copyImageWithTemplateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyImageWithTemplateToolStripMenuItem_Click(sender, e);
        }

        private void copyImageWithoutTemplateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyImageWithoutTemplateToolStripMenuItem_Click(sender, e);
        }

        private void pasteImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pasteImageToolStripMenuItem_Click(sender, e);
        }

        private void synopsisEditToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            synopsisEditToolStripMenuItem_Click(sender, e);
        }

        private void copyPosterImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyPosterImageToolStripMenuItem_Click(sender, e);
        }

        private void copyBackgroundImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copyBackgroundImageToolStripMenuItem_Click(sender, e);
        }

        private void copySynopsisImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            copySynopsisImageToolStripMenuItem_Click(sender, e);
        }

        private void pasteImageAsPosterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pasteImageAsPosterToolStripMenuItem_Click(sender, e);
        }

        private void pasteImageAsBackgroundToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            pasteImageAsBackgroundToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Drops the raw poster and re-renders the synopsis background with the default template
        /// from the remaining parts.
        /// </summary>
        private void removePosterImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                imgJacket = null;
                if (picSynopsis.Image != null)
                    picSynopsis.Image.Dispose();
                tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
                picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                tStripModifiedLabel.Visible = true;
                ajustControls();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Drops the raw background and re-renders with the default template from the remaining
        /// parts.
        /// </summary>
        private void removeBackgroundImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                imgBackground = null;
                if (picSynopsis.Image != null)
                    picSynopsis.Image.Dispose();
                tscboTemplateSynopsis.SelectedItem = Properties.Settings.Default.UserDefaultSynopsisTemplate;
                picSynopsis.Image = tplSynopsis.ApplyTemplate(tscboTemplateSynopsis.SelectedItem.ToString(), (Bitmap)imgJacket, (Bitmap)imgBackground, currentSyno);
                picSynopsis.SizeMode = PictureBoxSizeMode.Zoom;
                tStripModifiedLabel.Visible = true;
                ajustControls();
            }
            catch (Exception)
            {
            }
        }
        
        private void removePosterImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            removePosterImageToolStripMenuItem_Click(sender, e);
        }

        private void removeBackgroundImageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            removeBackgroundImageToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Recomputes which menu items and combos are enabled from the current state. The raw-image
        /// items follow the raw fields, while the rendered-image items need a box that is not
        /// showing the panneau_interdit image, checked by image comparison.
        /// </summary>
        private void ajustControls()
        {
            this.copyBackgroundImageToolStripMenuItem.Enabled = imgBackground != null;
            this.copyBackgroundImageToolStripMenuItem1.Enabled = imgBackground != null;

            this.copyImageWithoutTemplateToolStripMenuItem.Enabled = imgIcon != null;
            this.copyImageWithoutTemplateToolStripMenuItem1.Enabled = imgIcon != null;

            this.copyImageWithTemplateToolStripMenuItem.Enabled = picIcon.Image != null && !ImageTools.CompareImages((Bitmap)picIcon.Image, Dune_Explorer_2.Properties.Resources.panneau_interdit);
            this.copyImageWithTemplateToolStripMenuItem1.Enabled = picIcon.Image != null && !ImageTools.CompareImages((Bitmap)picIcon.Image, Dune_Explorer_2.Properties.Resources.panneau_interdit);

            this.copyPosterImageToolStripMenuItem.Enabled = imgJacket != null;
            this.copyPosterImageToolStripMenuItem1.Enabled = imgJacket != null;

            this.copySynopsisImageToolStripMenuItem.Enabled = picSynopsis.Image != null && !ImageTools.CompareImages((Bitmap)picSynopsis.Image, Dune_Explorer_2.Properties.Resources.panneau_interdit);
            this.copySynopsisImageToolStripMenuItem1.Enabled = picSynopsis.Image != null && !ImageTools.CompareImages((Bitmap)picSynopsis.Image, Dune_Explorer_2.Properties.Resources.panneau_interdit);

            this.removeBackgroundImageToolStripMenuItem.Enabled = imgBackground != null;
            this.removeBackgroundImageToolStripMenuItem1.Enabled = imgBackground != null;

            this.removePosterImageToolStripMenuItem.Enabled = imgJacket != null;
            this.removePosterImageToolStripMenuItem1.Enabled = imgJacket != null;

            this.tscboTemplateIcon.Enabled = imgIcon != null;
            this.tslblIconTemplate.Enabled = imgIcon != null;

            // The synopsis template combo is usable as soon as any of its three inputs exists.
            this.tscboTemplateSynopsis.Enabled = imgJacket != null || imgBackground != null || currentSyno != null;
            this.tslblSynopsisLabel.Enabled = imgJacket != null || imgBackground != null || currentSyno != null;

            // Editing is allowed when a synopsis exists or when the last search found nothing,
            // which RunWorkerCompleted signals through a status text starting with "0". A count of
            // "10" starts with "1" and does not qualify.
            this.tsbtnEditSynopsis.Enabled = currentSyno != null || (tStripStatusLabel.Text.StartsWith("0") && currentSyno == null);
            this.synopsisEditToolStripMenuItem.Enabled = currentSyno != null || (tStripStatusLabel.Text.StartsWith("0") && currentSyno == null);
        }

        /// <summary>
        /// Stores the culture name and saves the settings; the open window is not re-localized
        /// here, and only a message is shown.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserLanguage = "en-US";
            Properties.Settings.Default.Save();
            MessageBox.Show(resources.GetString("msgInfoLanguageChange"));
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserLanguage = "fr-FR";
            Properties.Settings.Default.Save();
            MessageBox.Show(resources.GetString("msgInfoLanguageChange"));
        }

        /// <summary>
        /// Opens the selected folder's path in the shell.
        /// </summary>
        private void openInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(treeViewMovie.SelectedNode.FullPath);
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
        }

        /// <summary>
        /// Saves pending changes, opens the auto-generation wizard on the current root (an empty
        /// string when no scan exists), and rescans afterwards.
        /// </summary>
        private void autoGenerationWizardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (SaveImages(true))
                {
                    frmAutoGenerate frmAuto = new frmAutoGenerate(((mviTree != null) ? mviTree.rootPath : string.Empty), cstrConfigFiles, tplIcon, tplSynopsis, imageListTreeview);
                    frmAuto.ShowDialog();
                    refreshToolStripMenuItem_Click(sender, e);
                }
            }
            catch (Exception exc)
            {
                ErrorHandling.HandleError(exc);
            }
            
        }

        private void tsbtnAutoGeneration_Click(object sender, EventArgs e)
        {
            autoGenerationWizardToolStripMenuItem_Click(sender, e);
        }

        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens one of two web pages, chosen by UserLanguage; only "fr-FR" selects the first.
            if (Properties.Settings.Default.UserLanguage == "fr-FR")
            {
                System.Diagnostics.Process.Start("http://www.homecinema-fr.com/forum/viewtopic.php?f=1182&t=29935947");
            }
            else
            {
                System.Diagnostics.Process.Start("http://www.mpcclub.com/forum/showthread.php?t=23178");
            }
        }

        /// <summary>
        /// Same as the other language items, with "de-DE".
        /// </summary>
        private void germanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserLanguage = "de-DE";
            Properties.Settings.Default.Save();
            MessageBox.Show(resources.GetString("msgInfoLanguageChange"));
        }

        /// <summary>
        /// Same as the other language items, with "nl-NL".
        /// </summary>
        private void dutchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserLanguage = "nl-NL";
            Properties.Settings.Default.Save();
            MessageBox.Show(resources.GetString("msgInfoLanguageChange"));
        }

        /// <summary>
        /// Same as the other language items, with "it-IT".
        /// </summary>
        private void italianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserLanguage = "it-IT";
            Properties.Settings.Default.Save();
            MessageBox.Show(resources.GetString("msgInfoLanguageChange"));
        }

        /// <summary>
        /// Saves pending changes, lets the user pick templates and a TemplateMassUpdateType, then
        /// re-renders icons and backgrounds for every folder under the selected node.
        /// </summary>
        private void templateMassiveUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SaveImages(true))
            {
                frmMassUpdateTemplate tplMassUp = new frmMassUpdateTemplate(treeViewMovie.SelectedNode.FullPath, tplIcon, tplSynopsis);
                if (tplMassUp.ShowDialog() == DialogResult.OK)
                {
                    String tmpStatus = tStripStatusLabel.Text;
                    Boolean tmpStatusVisible = tStripStatusLabel.Visible;
                    tStripStatusLabel.Text = resources.GetString("msgInfoWorking");
                    tStripStatusLabel.Visible = true;
                    tStripProgressBar.Visible = true;
                    // folderCount excludes the selected node while templateMassiveUpdate also
                    // steps for it, so the last step meets a bar already at its maximum; for a
                    // folder with 2 subfolders, the maximum is 2 and there are 3 steps.
                    tStripProgressBar.Maximum = folderCount(treeViewMovie.SelectedNode);
                    tStripProgressBar.Value = 0;
                    Application.DoEvents();

                    templateMassiveUpdate(treeViewMovie.SelectedNode, tplMassUp.selectedIconTemplate, tplMassUp.selectedSynopsisTemplate, tplMassUp.updateType);

                    tStripStatusLabel.Text = tmpStatus;
                    tStripStatusLabel.Visible = tmpStatusVisible;
                    tStripProgressBar.Visible = false;
                }
            }
        }

        /// <summary>
        /// Counts folder nodes (ImageIndex 0) below tNode, excluding tNode itself; for a folder
        /// with two subfolders that each hold one subfolder, the result is 4.
        /// </summary>
        private int folderCount(TreeNode tNode)
        {
            int res = 0;

            foreach (TreeNode tmpN in tNode.Nodes)
            {
                if (tmpN.ImageIndex == 0)
                    res += 1;
                res += folderCount(tmpN);
            }

            return res;
        }

        /// <summary>
        /// Walks the tree depth-first, parent before children, and for each folder node regenerates
        /// the files named in its existing DuneFolder file from the raw files saved earlier. The
        /// DuneFolder file itself is never rewritten, and errors in one folder are swallowed so the
        /// rest continue.
        /// </summary>
        private void templateMassiveUpdate(TreeNode nodeCurrent, String strTplIcon, String strTplSyno, TemplateMassUpdateType tplType)
        {
            if (nodeCurrent.ImageIndex == 0)
            {
                tStripProgressBar.PerformStep();
                Application.DoEvents();
                if (tplType == TemplateMassUpdateType.Icon || tplType == TemplateMassUpdateType.Both)
                {
                    // Needs both the DuneFolder file, for the target name, and the raw IconFile,
                    // as the source.
                    if (File.Exists(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.DuneFolderFilename)) && File.Exists(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.IconFile)))
                        try
                        {
                            DuneFolder mvDuneFld;
                            Image imgIco;
                            Image imgIcoNew;

                            mvDuneFld = new DuneFolder(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.DuneFolderFilename));
                            imgIco = ImageTools.LoadBitmap(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.IconFile));
                            imgIcoNew = tplIcon.ApplyTemplate(imgIco, strTplIcon);
                            // Overwrites the icon at the icon_path recorded in that folder's
                            // DuneFolder file, such as ".Icon.png".
                            ImageTools.SaveImage(imgIcoNew, Path.Combine(nodeCurrent.FullPath, mvDuneFld.icon_path));
                            imgIco.Dispose();
                            imgIcoNew.Dispose();
                        }
                        catch (Exception)
                        { }
                }

                if (tplType == TemplateMassUpdateType.Synopsis || tplType == TemplateMassUpdateType.Both)
                {
                    // A background needs the dune folder file, the raw poster and the synopsis
                    // XML. The raw background is optional. Errors for a folder are ignored so the
                    // rest continue.
                    if (File.Exists(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.DuneFolderFilename)) && File.Exists(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.PosterFile)) && File.Exists(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.SynopsisFile)))
                        try
                        {
                            DuneFolder mvDuneFld;
                            Image imgJac;
                            Synopsis mvSyno = new Synopsis();
                            Image imgSynoBg;
                            Image imgBg = null;

                            mvDuneFld = new DuneFolder(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.DuneFolderFilename));
                            imgJac = ImageTools.LoadBitmap(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.PosterFile));
                            XmlSerializer serializer = new XmlSerializer(typeof(Synopsis));
                            using (TextReader reader = new StreamReader(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.SynopsisFile)))
                                mvSyno = (Synopsis)serializer.Deserialize(reader);
                            if (File.Exists(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.BackgroundFile)))
                            {
                                imgBg = ImageTools.LoadBitmap(Path.Combine(nodeCurrent.FullPath, Properties.Settings.Default.BackgroundFile));
                            }
                            imgSynoBg = tplSynopsis.ApplyTemplate(strTplSyno, (Bitmap)imgJac, (Bitmap)imgBg, mvSyno);
                            ImageTools.SaveImage(imgSynoBg, Path.Combine(nodeCurrent.FullPath, mvDuneFld.background_path));
                            imgJac.Dispose();
                            if (imgBg != null)
                                imgBg.Dispose();
                            imgSynoBg.Dispose();
                        }
                        catch (Exception)
                        { }
                }
            }

            // File nodes have no children, so the recursion effectively descends through folder
            // nodes only.
            if (nodeCurrent.Nodes != null)
            {
                foreach (TreeNode tmpFldr in nodeCurrent.Nodes)
                {
                    templateMassiveUpdate(tmpFldr, strTplIcon, strTplSyno, tplType);
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and fetches full details for tmpURL from tmpProvider. A single
        /// image link is downloaded straight into the matching tmp field, while several links make
        /// DeclareOtherThreadImage build a selection dialog on the UI thread. Plot fields become
        /// tmpSynopsis, and each part is skipped once cancellation is requested.
        /// </summary>
        private void bkgWorkerGetMovieInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                MyMP mmp = new MyMP(tmpProvider);
                MovieInfo movInfo = mmp.Get(tmpURL.Trim());

                // A single cover link is downloaded as the icon; with more than one, the user
                // picks later in fCurrentPosterSelect.
                if (movInfo.CoverLinkFront != null && movInfo.CoverLinkFront.Count == 1)
                {
                    if (!bkgWorkerGetMovieInfo.CancellationPending)
                    {
                        if (!String.IsNullOrEmpty(movInfo.CoverLinkFront[0]))
                        {
                            tmpIcon = ImageTools.DownloadImage((movInfo.CoverLinkFront[0]).ToString());
                        }
                    }
                }
                else if (movInfo.CoverLinkFront != null && movInfo.CoverLinkFront.Count > 1 )
                {
                    if (!bkgWorkerGetMovieInfo.CancellationPending)
                    {
                        intTmpTypeForm = 1;
                        lstTmpURL = movInfo.CoverLinkFront;
                        strTmpFormLabe = resources.GetString("msgInfoIconSelection");
                        this.Invoke(new MethodInvoker(DeclareOtherThreadImage));
                    }
                }


                // The poster uses the same cover links, so with one link the image is downloaded a
                // second time into tmpJacket; with several links, the dialog created above is
                // reused because fCurrentPosterSelect is already set.
                if (mmp.SupportsCover && movInfo.CoverLinkFront != null && !bkgWorkerGetMovieInfo.CancellationPending && tmpJacket == null)
                {
                    if (movInfo.CoverLinkFront.Count == 1)
                    {
                        if (!String.IsNullOrEmpty(movInfo.CoverLinkFront[0]))
                        {
                            tmpJacket = ImageTools.DownloadImage((movInfo.CoverLinkFront[0]).ToString());
                        }
                    }
                    else
                    {
                        if (movInfo.CoverLinkFront.Count > 1 && fCurrentPosterSelect == null)
                        {
                            intTmpTypeForm = 1;
                            lstTmpURL = movInfo.CoverLinkFront;
                            strTmpFormLabe = resources.GetString("msgInfoSynopsisPosterSelection");
                            this.Invoke(new MethodInvoker(DeclareOtherThreadImage));
                        }
                    }
                }

                if (mmp.SupportsBackground && movInfo.BackgroundLinkFront != null && !bkgWorkerGetMovieInfo.CancellationPending && tmpBackground == null)
                {
                    if (movInfo.BackgroundLinkFront.Count == 1)
                    {
                        if (!String.IsNullOrEmpty(movInfo.BackgroundLinkFront[0]))
                        {
                            tmpBackground = ImageTools.DownloadImage((movInfo.BackgroundLinkFront[0]).ToString());
                        }
                    }
                    else
                    {
                        if (movInfo.BackgroundLinkFront.Count > 1)
                        {
                            // Type 2 makes DeclareOtherThreadImage fill fCurrentBackgroundSelect
                            // instead of the poster dialog.
                            intTmpTypeForm = 2;
                            lstTmpURL = movInfo.BackgroundLinkFront;
                            strTmpFormLabe = resources.GetString("msgInfoSynopsisBackgroundSelection");
                            this.Invoke(new MethodInvoker(DeclareOtherThreadImage));
                        }
                    }
                }

                // Built only once per result; tmpSynopsis is reset to null only when another row
                // is selected.
                if (mmp.SupportsPlot && tmpSynopsis == null && !bkgWorkerGetMovieInfo.CancellationPending)
                {
                    tmpSynopsis = new Synopsis();
                    tmpSynopsis.title = movInfo.Title;
                    tmpSynopsis.originalTitle = movInfo.OriginalTitle;
                    tmpSynopsis.year = movInfo.Year;
                    tmpSynopsis.plot = movInfo.Plot;
                    try
                    {
                        // A runtime such as "120" gives 120; empty gives 0, and text such as "120
                        // min" throws a FormatException that the catch turns into 0.
                        tmpSynopsis.duration = Convert.ToInt32(String.IsNullOrEmpty(movInfo.Runtime) ? "0" : movInfo.Runtime);
                    }
                    catch (Exception)
                    {
                        tmpSynopsis.duration = 0;
                    }
                    tmpSynopsis.cast = "";
                    if (movInfo.Actors != null && movInfo.Actors.Count > 0)
                    {
                        foreach (string tmpCast in movInfo.Actors)
                        {
                            // Each name is prefixed with ", " and the first two characters are cut
                            // afterwards, so actors A and B become ", A, B" and then "A, B".
                            tmpSynopsis.cast += ", " + tmpCast;
                        }
                        tmpSynopsis.cast = tmpSynopsis.cast.Substring(2);
                    }
                    tmpSynopsis.director = "";
                    if (movInfo.Directors != null && movInfo.Directors.Count > 0)
                    {
                        foreach (string tmpDirector in movInfo.Directors)
                        {
                            tmpSynopsis.director += ", " + tmpDirector;
                        }
                        tmpSynopsis.director = tmpSynopsis.director.Substring(2);
                    }
                    tmpSynopsis.genres = "";
                    if (movInfo.Genres != null && movInfo.Genres.Count > 0)
                    {
                        foreach (string tmpGenre in movInfo.Genres)
                        {
                            tmpSynopsis.genres += ", " + tmpGenre;
                        }
                        tmpSynopsis.genres = tmpSynopsis.genres.Substring(2);
                    }
                }

                
            }
            catch (Exception exc)
            {
                // The message box is shown from the worker thread; afterwards the poster,
                // background and synopsis are discarded, while tmpIcon keeps whatever was already
                // downloaded.
                MessageBox.Show(
                    resources.GetString("msgErrorCantGetSynopsis") + "\n" +
                    exc.Message + "\n\n" +
                    resources.GetString("msgErrorPile") + "\n" +
                    exc.StackTrace);
                tmpJacket = null;
                tmpBackground = null;
                tmpSynopsis = null;
            }
        }

        /// <summary>
        /// Left empty; this worker never reports progress.
        /// </summary>
        private void bkgWorkerGetMovieInfo_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reached through Invoke, so it runs on the UI thread and the selection dialogs belong to
        /// that thread. intTmpTypeForm picks which dialog field receives a new frmImageSelection
        /// built from lstTmpURL and the caption.
        /// </summary>
        private void DeclareOtherThreadImage()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DeclareOtherThreadImage));
            }
            switch (intTmpTypeForm)
            {
                case 1: //PosterSelect
                    fCurrentPosterSelect = new frmImageSelection(lstTmpURL, strTmpFormLabe);
                    break;
                case 2: //BackgroundSelect
                    fCurrentBackgroundSelect = new frmImageSelection(lstTmpURL, strTmpFormLabe);
                    break;
            }
        }
        /// <summary>
        /// Same as the other language items, with "es-ES".
        /// </summary>
        private void spanishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserLanguage = "es-ES";
            Properties.Settings.Default.Save();
            MessageBox.Show(resources.GetString("msgInfoLanguageChange"));
        }
    }

}
