/*
 * A dialog that copies a synopsis's fields into its controls and, only when OK is clicked, writes
 * every control's value back into that same object; Cancel leaves it untouched.
 */
using System;
using System.Windows.Forms;

namespace Dune_Explorer_2
{
    public partial class frmEditSynopsis : Form
    {
        /// <summary>
        /// The object being edited: the caller's own instance, or a new one when null was passed,
        /// so OK changes the caller's synopsis in place.
        /// </summary>
        public Synopsis synopsis;

        /// <summary>
        /// Shows the fields of the given synopsis; with none, a new empty one is edited. The
        /// synopsis changes only when OK is clicked.
        /// </summary>
        public frmEditSynopsis(Synopsis _synopsis)
        {
            InitializeComponent();
            synopsis = _synopsis ?? new Synopsis();
            txtTitle.Text = synopsis.title;
            txtOriginalTitle.Text = synopsis.originalTitle;
            txtYear.Text = synopsis.year;
            txtDirector.Text = synopsis.director;
            txtCast.Text = synopsis.cast;
            txtGenres.Text = synopsis.genres;
            // The value must lie between 0 and 2147483647, or the setter throws.
            numDuration.Value = synopsis.duration;
            txtPlot.Text = synopsis.plot;
            txtSpecs.Text = synopsis.specs;
            txtCustom.Text = synopsis.custom;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            synopsis.title = txtTitle.Text;
            synopsis.originalTitle = txtOriginalTitle.Text;
            synopsis.year = txtYear.Text;
            synopsis.director = txtDirector.Text;
            synopsis.cast = txtCast.Text;
            synopsis.genres = txtGenres.Text;
            // The cast cannot overflow, since Maximum is 2147483647.
            synopsis.duration = (int)numDuration.Value;
            synopsis.plot = txtPlot.Text;
            synopsis.specs = txtSpecs.Text;
            synopsis.custom = txtCustom.Text;
        }
    }
}
