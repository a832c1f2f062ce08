/*
 * Signs a user in against the accounts table, using the DBHelper query helper. The button handler
 * looks up a row matching the trimmed login and the password and copies its id, FIO and role into
 * AuthUser. It then hides this form and shows Products modally. A miss or any exception shows a
 * message and leaves the form open for another try.
 */
using System.Data;
using Npgsql;

namespace Demo
{
    public partial class Reg : Form
    {
        public Reg()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the login is trimmed, so spaces in the password still count; both values
                // travel as parameters rather than being spliced into the SQL text.
                DataTable user = DBHelper.ExecuteQuery("SELECT id, fio, role FROM accounts WHERE login = @login AND password = @password",
                    new NpgsqlParameter("@login", textBoxLogin.Text.Trim()),
                    new NpgsqlParameter("@password", textBoxPassword.Text));

                if (user.Rows.Count == 0)
                {
                    MessageBox.Show("Неверный логин или пароль!", "Ошибка входа", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // If several rows match, the first one is used.
                AuthUser.Id = Convert.ToInt32(user.Rows[0]["id"]);
                AuthUser.FIO = user.Rows[0]["fio"].ToString();
                AuthUser.Role = user.Rows[0]["role"].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка подключения к базе данных: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The sign-in form waits hidden while Products runs and closes after it, so the
            // program ends with its main form and a log-out in Products unwinds.
            this.Hide();
            Products productsForm = new Products();
            productsForm.ShowDialog();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
