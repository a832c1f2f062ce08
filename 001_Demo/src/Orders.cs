using Npgsql;

namespace Demo
{
    public partial class Orders : Form
    {
        /// <summary>
        /// Releases designer components only when disposing explicitly, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }

}
