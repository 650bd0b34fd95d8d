/*
 * Runs automatic generation as the wizard's fourth step. Showing the step copies the choices of
 * steps 1 to 3 into fields, then starts DoWork on a thread-pool thread, so every field is set
 * before the worker reads it. DoWork scans the chosen folder into a MovieTree and visits each
 * folder depth first. For leaf folders lacking an icon and background, it queries the poster, plot
 * and background providers and writes an icon, a composed background and optional raw files. It
 * then builds an unseen TreeView for DuneFolder.GenererDuneFolders. Control updates go through
 * Invoke; GenerationFinished picks the next step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Drawing.Imaging;
using TSWizards;

namespace Dune_Explorer_2
{
    public partial class frmAutoGenerateStep4 : BaseStep
    {
        // These delegates let the worker thread update the controls in a thread-safe way
        #region Delegates

        private delegate void MovieFolderDelegate(MovieFolder mviFolder);
        private delegate void StringDelegate(string str);
        private delegate void IntDelegate(int num);
        private delegate void MovieTreeDelegate(MovieTree mviTree);

        #endregion

        /// <summary>
        /// Messages are looked up by name in this assembly's Dune_Explorer_2.Forms.Messages
        /// resources; GetString answers in the calling thread's UI culture, which DoWork sets for
        /// the worker.
        /// </summary>
        private System.Resources.ResourceManager resources;
        private IconTemplate templateIcon;
        private TemplateSynopsis templateSynopsis;
        private System.Collections.Specialized.StringCollection colProviders;
        System.Windows.Forms.ImageList imageListTreeview;

        /// <summary>
        /// Copies of the step 2 and step 3 choices, written on the UI thread in ShowStep and read
        /// only by the worker started after them.
        /// </summary>
        private string strPosterProvider, strPlotProvider, strBackgroundProvider, strDefaultFolder, strIconTemplate, strSynopsisTemplate;
        private bool blnIsIcon300, blnAutoLaunchMovie, blnIgnoreParenthesis, blnSaveSynoInfo;
        private string strImageFormat;

    public frmAutoGenerateStep4()
        {
            InitializeComponent();

            resources = new System.Resources.ResourceManager("Dune_Explorer_2.Forms.Messages", System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Each step is fetched by name and cast with as, so all three must be registered in the
        /// wizard under these names and types; a missing one leaves a null that throws on the first
        /// field read.
        /// </summary>
        private void frmAutoGenerateStep4_ShowStep(object sender, TSWizards.ShowStepEventArgs e)
        {
            // Get the WizardStep objects for Step 1, Step 2 and Step 3
            frmAutoGenerateStep1 step1 = Wizard.GetStep("frmAutoGenerateStep1") as frmAutoGenerateStep1;
            frmAutoGenerateStep2 step2 = Wizard.GetStep("frmAutoGenerateStep2") as frmAutoGenerateStep2;
            frmAutoGenerateStep3 step3 = Wizard.GetStep("frmAutoGenerateStep3") as frmAutoGenerateStep3;

            // ContentTemplates
            templateIcon = step1.templateIcon;
            templateSynopsis = step1.templateSynopsis;
            // Providers
            colProviders = step1.providers;
            // TreeView
            imageListTreeview = step1.imageListTreeview;

            // Get all Datas
            strPosterProvider = step2.posterProvider;
            strPlotProvider = step2.plotProvider;
            strBackgroundProvider = step2.backgroundProvider;
            strDefaultFolder = step2.folder;

            strIconTemplate = step3.templateIcon;
            strSynopsisTemplate = step3.templateSynopsis;
            blnIsIcon300 = step3.isIcon300;
            blnAutoLaunchMovie = step3.autoLaunchMovie;
            blnIgnoreParenthesis = step3.ignoreParenthesis;
            blnSaveSynoInfo = step3.saveSynopsisInfo;
            strImageFormat = step3.imageformat;

            // Start Working thread
            MethodInvoker startWork = new MethodInvoker(DoWork);
            // BeginInvoke runs DoWork on a thread-pool thread and returns at once, so the step
            // stays responsive. The delegate itself is passed as the state so GenerationFinished
            // can call EndInvoke on it and receive any exception DoWork threw.
            startWork.BeginInvoke(new AsyncCallback(GenerationFinished), startWork);

        }

        #region Général

        private void DoWork()
        {
            // Localize the worker thread
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Properties.Settings.Default.UserLanguage);

            // This message is already in the user's language because the culture was set just
            // above, before any GetString on this thread.
            UpdateCurrentAction(resources.GetString("msgInfoAutoPreparing"));

            // Prepare Movie Tree
            MovieTree mviTree = new MovieTree(strDefaultFolder);
            // The folder count sets the bar's maximum; RecursiveTreatment steps it once per folder
            // it visits, including folders it does not generate.
            int iFolders = mviTree.CountFolders();
            SetProgressBar(iFolders);
            foreach (MovieFolder mviFolder in mviTree.rootFolders)
            {
                RecursiveTreatment(mviFolder);
            }

            // Update Treeview
            UpdateCurrentAction(resources.GetString("msgInfoAutoUpdateDuneFolder"));
            UpdateDuneFolders(mviTree);
        }

        /// <summary>
        /// Treats one folder and then its subfolders. Only a folder with no subfolders and neither
        /// an icon nor a background filename is generated; any other folder only advances the
        /// progress bar and is descended into.
        /// </summary>
        private void RecursiveTreatment(MovieFolder mviFolder)
        {
            UpdateCurrentAction(resources.GetString("msgInfoAutoScanningFolder") + mviFolder.path);
            UpdateProgressBar();
            // If IconFilename and BackgroundFilename are empty
            // and the folder has no sub folders, it is a movie folder to generate
            if (string.IsNullOrEmpty(mviFolder.iconFilename) && string.IsNullOrEmpty(mviFolder.backgroundFilename) && mviFolder.subFolders == null)
            {
                // Operate on the current folder
                DirectoryInfo dirInfo = new DirectoryInfo(mviFolder.path);

                // Images and synopsis found by the providers
                System.Drawing.Image imgIcon = null;
                System.Drawing.Image imgBackground = null;
                Synopsis synoSynopsis = null;
                // Plugin used for the current provider
                string myPlugin = string.Empty;
                // myPlugin keeps its last value across the three provider lookups, and
                // blnCanContinue turns false at the first caught error, after which this folder's
                // later Get calls and downloads are skipped while the searches still run.
                MyMP mp_out;
                List<MovieInfoSearchResult> mvOut;
                MovieInfo movieInfoO;
                bool blnCanContinue = true;

                string strMovieFound = "";

                // Get foldername
                if (dirInfo.Name.Contains("(") && dirInfo.Name.Contains(")"))
                {
                    if (blnIgnoreParenthesis)
                    {
                        // Cuts from the first "(" up to the last ")", with the spaces or underscores
                        // before it. Example: "Alien (1979) HD" becomes "Alien" + " HD".
                        strMovieFound = dirInfo.Name.Substring(0, dirInfo.Name.IndexOf("(")).TrimEnd(' ', '_') + dirInfo.Name.Substring(dirInfo.Name.LastIndexOf(")") + 1);
                    }
                    else strMovieFound = dirInfo.Name;
                }
                else
                {
                    strMovieFound = dirInfo.Name;
                }

                // Underscores and apostrophes become spaces and the searches use lower case, so a
                // folder named "Ocean's_Eleven" is searched as "ocean s eleven".
                strMovieFound = strMovieFound.Replace("_", " ");
                strMovieFound = strMovieFound.Replace("'", " ");

                // Get plugin associated to Poster Provider
                foreach (string item in colProviders)
                {
                    // Each provider entry is loaded as a MyMP only to read its Name, and the first
                    // whose name matches the chosen provider, ignoring case, wins. If none
                    // matches, myPlugin stays empty here, and in the plot and background lookups
                    // below it keeps the entry picked before.
                    MyMP myPlug = new MyMP(item);
                    if (myPlug.Name.Equals(strPosterProvider, StringComparison.OrdinalIgnoreCase))
                    {
                        myPlugin = item;
                        break;
                    }
                }

                // Load plugin
                mp_out = new MyMP(myPlugin);

                // Search the movie
                mvOut = mp_out.Search(strMovieFound.ToLower());

                // Get poster
                if (mvOut != null && mvOut.Count > 0)
                {
                    if (blnCanContinue)
                    {
                        // Get IconFilename
                        try
                        {
                            // Only the first search result and its first front cover link are
                            // used.
                            movieInfoO = mp_out.Get(mvOut[0].Link);
                            if (movieInfoO.CoverLinkFront != null && movieInfoO.CoverLinkFront.Count > 0)
                            {
                                Image tmpImg = null;
                                if (!string.IsNullOrEmpty(movieInfoO.CoverLinkFront[0]))
                                {
                                    imgIcon = ImageTools.DownloadImage(movieInfoO.CoverLinkFront[0]);
                                }

                                if (imgIcon != null)
                                {
                                    // The step 3 template frames the cover, and the file is named
                                    // ".Icon." plus the step 3 format, such as ".Icon.png";
                                    // ImageTools.SaveImage picks the encoder from that extension.
                                    tmpImg = templateIcon.ApplyTemplate(imgIcon, strIconTemplate);
                                    // Save files
                                    ImageTools.SaveImage(tmpImg, System.IO.Path.Combine(dirInfo.FullName, ".Icon." + strImageFormat));
                                }
                            }
                        }
                        catch (Exception excICO)
                        {
                            // The message box is shown on the worker thread and holds the worker
                            // until it is closed; the exception is not rethrown, so treatment goes
                            // on instead of ending DoWork.
                            System.Windows.Forms.MessageBox.Show(resources.GetString("msgErrorSavingIcon") + "\n" + dirInfo.FullName + "\n\n" + excICO.Message + "\n\n" + resources.GetString("msgErrorPile") + "\n" + excICO.StackTrace);
                            blnCanContinue = false;
                        }
                    }
                }

                // Get plugin associated to plot provider
                foreach (string item in colProviders)
                {
                    MyMP myPlug = new MyMP(item);
                    if (myPlug.Name.Equals(strPlotProvider, StringComparison.OrdinalIgnoreCase))
                    {
                        myPlugin = item;
                        break;
                    }
                }

                // Load plugin
                mp_out = new MyMP(myPlugin);

                mvOut = mp_out.Search(strMovieFound.ToLower());

                // Get info about synopsis
                if (mvOut != null && mvOut.Count > 0)
                {
                    if (blnCanContinue)
                    {
                        // get SynopsisInfo
                        try
                        {
                            movieInfoO = mp_out.Get(mvOut[0].Link);
                            // The Synopsis is created before the null check, so even a null
                            // MovieInfo leaves an empty synopsis, which makes the background below
                            // be composed.
                            synoSynopsis = new Synopsis();
                            if (movieInfoO != null)
                            {
                                synoSynopsis.title = movieInfoO.Title;
                                synoSynopsis.year = movieInfoO.Year;
                                synoSynopsis.plot = movieInfoO.Plot;
                                try
                                {
                                    // A missing runtime counts as 0, and a value Convert.ToInt32
                                    // cannot parse, such as "120 min", throws and is caught as 0
                                    // too.
                                    synoSynopsis.duration = Convert.ToInt32(string.IsNullOrEmpty(movieInfoO.Runtime) ? "0" : movieInfoO.Runtime);
                                }
                                catch (Exception)
                                {
                                    synoSynopsis.duration = 0;
                                }
                                // Cast
                                synoSynopsis.cast = "";
                                // Each name is added after ", " and the first two characters are
                                // then cut, so ["A", "B"] gives ", A, B" and then "A, B"; an empty
                                // list leaves "". Directors and genres are joined the same way.
                                foreach (string item in movieInfoO.Actors)
                                {
                                    synoSynopsis.cast = synoSynopsis.cast + ", " + item;
                                }
                                if (synoSynopsis.cast.Length > 0)
                                    synoSynopsis.cast = synoSynopsis.cast.Substring(2);

                                // Director
                                synoSynopsis.director = "";
                                foreach (string item in movieInfoO.Directors)
                                {
                                    synoSynopsis.director = synoSynopsis.director + ", " + item;
                                }
                                if (synoSynopsis.director.Length > 0)
                                    synoSynopsis.director = synoSynopsis.director.Substring(2);

                                // Genres (no I18N here)
                                synoSynopsis.genres = "";
                                foreach (string item in movieInfoO.Genres)
                                {
                                    synoSynopsis.genres = synoSynopsis.genres + ", " + item;
                                }
                                if (synoSynopsis.genres.Length > 0)
                                    synoSynopsis.genres = synoSynopsis.genres.Substring(2);
                            }
                        }
                        catch (Exception excSYN)
                        {
                            System.Windows.Forms.MessageBox.Show(resources.GetString("msgErrorSavingSynopsis") + "\n" + dirInfo.FullName + "\n\n" + excSYN.Message + "\n\n" + resources.GetString("msgErrorPile") + "\n" + excSYN.StackTrace);
                            blnCanContinue = false;
                        }
                    }
                }

                // Get plugin associated to BackGround
                foreach (string item in colProviders)
                {
                    MyMP myPlug = new MyMP(item);
                    if (myPlug.Name.Equals(strBackgroundProvider, StringComparison.OrdinalIgnoreCase))
                    {
                        myPlugin = item;
                        break;
                    }
                }

                // Load plugin
                mp_out = new MyMP(myPlugin);

                // The background provider is searched with the same cleaned title.
                mvOut = mp_out.Search(strMovieFound.ToLower());

                // Get background
                if (mvOut != null && mvOut.Count > 0)
                {
                    if (blnCanContinue)
                    {
                        // get image source
                        try
                        {
                            movieInfoO = mp_out.Get(mvOut[0].Link);
                            // Get background image
                            if (movieInfoO.BackgroundLinkFront != null && movieInfoO.BackgroundLinkFront.Count > 0)
                            {
                                if (!string.IsNullOrEmpty(movieInfoO.BackgroundLinkFront[0]))
                                {
                                    // The downloaded background is only used in the composition
                                    // and raw save below.
                                    imgBackground = ImageTools.DownloadImage(movieInfoO.BackgroundLinkFront[0]);
                                }
                            }
                        }
                        catch (Exception excBCK)
                        {
                            System.Windows.Forms.MessageBox.Show(resources.GetString("msgErrorSavingBackground") + "\n" + dirInfo.FullName + "\n\n" + excBCK.Message + "\n\n" + resources.GetString("msgErrorPile") + "\n" + excBCK.StackTrace);
                            blnCanContinue = false;
                        }
                    }
                }

                // A background is composed whenever anything was found, an empty synopsis
                // included; the icon and background are cast to Bitmap and may be null.
                if ((imgIcon != null) || (imgBackground != null) || (synoSynopsis != null))
                {
                    try
                    {
                        Image tmpImg = null;
                        tmpImg = templateSynopsis.ApplyTemplate(strSynopsisTemplate, (Bitmap)imgIcon, (Bitmap)imgBackground, synoSynopsis);
                        // Saved as ".Background." plus the chosen format, beside the ".Icon."
                        // file.
                        ImageTools.SaveImage(tmpImg, System.IO.Path.Combine(dirInfo.FullName, ".Background." + strImageFormat));
                    }
                    catch (Exception excBCK)
                    {
                        System.Windows.Forms.MessageBox.Show(resources.GetString("msgErrorSavingBackground") + "\n" + dirInfo.FullName + "\n\n" + excBCK.Message + "\n\n" + resources.GetString("msgErrorPile") + "\n" + excBCK.StackTrace);
                        blnCanContinue = false;
                    }

                    // Save Informations
                    if (blnSaveSynoInfo)
                    {
                        // Save Icon
                        if (imgIcon != null)
                        {
                            try
                            {
                                // The raw downloaded cover is written twice, under the icon and
                                // poster file names from the settings, as PNG whatever format step
                                // 3 chose; failures here are ignored.
                                imgIcon.Save(System.IO.Path.Combine(dirInfo.FullName, Properties.Settings.Default.IconFile), ImageFormat.Png);
                                imgIcon.Save(System.IO.Path.Combine(dirInfo.FullName, Properties.Settings.Default.PosterFile), ImageFormat.Png);
                            }
                            catch (Exception) { ; }
                        }
                        // Save background
                        if (imgBackground != null)
                        {
                            try
                            {
                                // The raw background is likewise written as PNG under the
                                // configured file name.
                                imgBackground.Save(System.IO.Path.Combine(dirInfo.FullName, Properties.Settings.Default.BackgroundFile), ImageFormat.Png);
                            }
                            catch (Exception) { ; }
                        }
                        // Save synopsis
                        if (synoSynopsis != null)
                        {
                            try
                            {
                                // The synopsis is written as XML to the configured synopsis file;
                                // the using block closes the writer even if Serialize throws, and
                                // that exception is ignored.
                                XmlSerializer ser = new XmlSerializer(typeof(Synopsis));
                                using (TextWriter writer = new StreamWriter(System.IO.Path.Combine(dirInfo.FullName, Properties.Settings.Default.SynopsisFile)))
                                    ser.Serialize(writer, synoSynopsis);
                            }
                            catch (Exception) { ; }
                        }
                    }
                }
            }

            // Recursive untill no subFolders
            if (mviFolder.subFolders != null)
            {
                // A folder is handled before its subfolders, which are visited in order, so the
                // progress bar advances depth first.
                foreach (MovieFolder mviSubFolder in mviFolder.subFolders)
                {
                    RecursiveTreatment(mviSubFolder);
                }
            }
        }

        private void UpdateDuneFolders(MovieTree mviTree)
        {
            TreeView tvwSubDirSkin = GetTreeview(mviTree);

            int intIconTemplate;
            int intBgTemplate;

            // The two template numbers depend only on whether step 3 chose 300-pixel icons; they
            // are passed by ref, so GenererDuneFolders may change them.
            if (blnIsIcon300)
            {
                intIconTemplate = 5;
                intBgTemplate = 2;
            }
            else
            {
                intIconTemplate = 6;
                intBgTemplate = 3;
            }
            // Nodes[0] is the single root node GetTreeview adds for the tree's root path.
            DuneFolder.GenererDuneFolders(tvwSubDirSkin.Nodes[0], ref intIconTemplate, ref intBgTemplate);
        }

        /// <summary>
        /// Builds a TreeView that is never shown, used only as input for
        /// DuneFolder.GenererDuneFolders; PathSeparator is the platform separator so node full
        /// paths join with it.
        /// </summary>
        private TreeView GetTreeview(MovieTree mviTree)
        {
            TreeView tvwSubDirSkin = new TreeView();
            tvwSubDirSkin.HideSelection = false;
            tvwSubDirSkin.PathSeparator = Path.DirectorySeparatorChar.ToString();
            tvwSubDirSkin.ImageList = imageListTreeview;

            // A trailing backslash is cut from the root text, so "D:\Movies\" becomes "D:\Movies"
            // and child paths do not get a doubled separator.
            TreeNode rootNode = tvwSubDirSkin.Nodes.Add(mviTree.rootPath.EndsWith("\\") ?
               mviTree.rootPath.Substring(0, mviTree.rootPath.Length - 1) :
               mviTree.rootPath);

            // Under Mono, Expand on this worker thread would create the tree's window and wait for
            // it forever; while an update is open it only marks the nodes.
            tvwSubDirSkin.BeginUpdate();
            AddContentToTreeNode(mviTree.rootFolders, rootNode);

            return tvwSubDirSkin;
        }

        /// <summary>
        /// Adds one node per folder, named after its last path part, with its movie files as
        /// children and its subfolders added recursively.
        /// </summary>
        private void AddContentToTreeNode(MovieFolders _mviFlds, TreeNode _Node)
        {
            foreach (MovieFolder mviFolder in _mviFlds)
            {
                // Folder to auto-generate
                bool blnIcon = false;
                bool blnBackground = false;

                if (!string.IsNullOrEmpty(mviFolder.iconFilename))
                {
                    blnIcon = true;
                }
                if (!string.IsNullOrEmpty(mviFolder.backgroundFilename))
                {
                    blnBackground = true;
                }

                TreeNode fileDir = _Node.Nodes.Add(new DirectoryInfo(mviFolder.path).Name);
                _Node.Expand();
                _Node.ImageIndex = 0;
                _Node.SelectedImageIndex = 0;
                fileDir.ImageIndex = 0;
                fileDir.SelectedImageIndex = 0;
                // Colour marks what the folder already has: blue for icon and background, green
                // for icon only, red otherwise, which includes a background alone.
                if (blnIcon && blnBackground)
                {
                    fileDir.ForeColor = Color.Blue;
                }
                else if (blnIcon)
                {
                    fileDir.ForeColor = Color.Green;
                }
                else
                {
                    fileDir.ForeColor = Color.Red;
                }
                // Add Movies to Node
                foreach (MovieFile mFile in mviFolder.movies)
                {
                    // Movie nodes use image 1 and folder nodes image 0 of the shared image list;
                    // collapsing after each add keeps the folder closed.
                    TreeNode movieDir = new TreeNode(mFile.fileName);
                    movieDir.ImageIndex = 1;
                    movieDir.SelectedImageIndex = 1;
                    fileDir.Nodes.Add(movieDir);
                    fileDir.Collapse();
                }

                if (mviFolder.subFolders != null)
                {
                    AddContentToTreeNode(mviFolder.subFolders, fileDir);
                }
            }
        }
        #endregion

        #region GUIManager

        /// <summary>
        /// Invoke blocks the worker until the UI thread has run this same method, where
        /// InvokeRequired is false and the control is set; the two methods below follow the same
        /// pattern.
        /// </summary>
        private void SetProgressBar(int items)
        {
            if (this.InvokeRequired)
            {
                IntDelegate en = new IntDelegate(SetProgressBar);
                this.Invoke(en, new object[] { items });
            }
            else
            {
                // Maximum is set before Value is reset, so a count of 0 gives an empty bar without
                // a range error.
                this.progressBarScan.Maximum = items;
                this.progressBarScan.Value = 0;
            }
        }

        private void UpdateCurrentAction(string item)
        {
            if (this.InvokeRequired)
            {
                StringDelegate en = new StringDelegate(UpdateCurrentAction);
                this.Invoke(en, new object[] { item });
            }
            else
            {
                this.lblCurrentAction.Text = item;
            }
        }

        private void UpdateProgressBar()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateProgressBar), new object[0]);
            }
            else
            {
                // PerformStep adds the designer's Step of 1 and never moves Value past Maximum.
                this.progressBarScan.PerformStep();
            }
        }

        /// <summary>
        /// This is the AsyncCallback of the worker; on the UI thread it moves the wizard to step 5,
        /// or shows the worker's error and goes back to step 3.
        /// </summary>
        private void GenerationFinished(IAsyncResult result)
        {
            // The callback runs on the thread-pool thread, so it marshals itself to the UI thread
            // before touching the wizard.
            if (this.InvokeRequired)
            {
                AsyncCallback d = new AsyncCallback(GenerationFinished);
                this.Invoke(d, new object[] { result });
            }
            else
            {
                try
                {
                    ((MethodInvoker)result.AsyncState).EndInvoke(result);
                    // EndInvoke rethrows any exception that escaped DoWork; errors caught inside
                    // RecursiveTreatment never reach here, so they still lead to step 5.
                    this.NextStep = "frmAutoGenerateStep5";
                }
                catch (Exception exc)
                {
                    ErrorHandling.HandleError(exc);
                    this.NextStep = "frmAutoGenerateStep3";
                }
                Wizard.MoveNext();
            }
        }

        #endregion
    }
}
