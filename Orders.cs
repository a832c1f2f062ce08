/*
 * Lists every order that has a matching account in a grid, with the client's full name, when the
 * form loads. If the query fails, it reports the error and leaves the grid unbound. Closing the
 * form shows its owner again.
 */
using Npgsql;

namespace Demo
{
    public partial class Orders : Form
    {
        public Orders()
        {
            InitializeComponent();
        }

        private void Orders_Load(object sender, EventArgs e)
        {
            try
            {
                // The column aliases become the grid headers. The inner join drops orders whose
                // account row is missing.
                dataGridViewOrders.DataSource = DBHelper.ExecuteQuery(
                    "SELECT orders.id AS \"Номер\", orders.order_date AS \"Дата\", orders.status AS \"Статус\", accounts.fio AS \"Клиент\" " +
                    "FROM orders JOIN accounts ON accounts.id = orders.account_id ORDER BY orders.id");
            }
            catch (Exception ex)
            {
                // The form stays open with an empty grid, so the user can still close it.
                MessageBox.Show("Ошибка загрузки данных: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Orders_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The products window hid itself before opening this one.
            Owner?.Show();
        }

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
