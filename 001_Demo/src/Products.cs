using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using Npgsql;

namespace Demo
{
    public partial class Products : Form
    {
        /// <summary>
        /// Rebuilds the product grid from the database; any failure is shown in a message box
        /// instead of being thrown.
        /// </summary>
        public void LoadProductsData()
        {
            try
            {
                // LEFT JOIN keeps products without a matching supplier; their SupplierName is
                // DBNull and shows as an empty string.
                string query = @"
                SELECT Product.id, Product.CodeProd, Product.Name, Product.Direction, Product.Quantity, Product.Unit, Product.MinCount, Product.SebCost, Supplier.Name AS SupplierName, Product.PhotoBlob 
                FROM Product 
                LEFT JOIN Supplier ON Product.Supplier = Supplier.accounts_id";

                DataTable productTable = DBHelper.ExecuteQuery(query);

                // Clearing first stops repeated loads from duplicating rows.
                dataGridViewProducts.Rows.Clear();

                foreach (DataRow row in productTable.Rows)
                {
                    Image? displayImage = null;
                    if (row["PhotoBlob"] != DBNull.Value)
                    {
                        byte[] photoBytes = (byte[])row["PhotoBlob"];
                        using (var ms = new MemoryStream(photoBytes))
                        {
                            displayImage = Image.FromStream(ms);
                        }
                    }

                    // The nine text values fill columns 0 to 8 in this order, so the grid's column
                    // order must match.
                    int index = dataGridViewProducts.Rows.Add(
                        row["id"].ToString(),
                        row["CodeProd"].ToString(),
                        row["Name"].ToString(),
                        row["Direction"].ToString(),
                        row["Quantity"].ToString(),
                        row["Unit"].ToString(),
                        row["MinCount"].ToString(),
                        row["SebCost"].ToString(),
                        row["SupplierName"].ToString()
                    );

                    // Заносим объект Image в ячейку с типом DataGridViewImageColumn
                    DataGridViewImageCell imgCell = (DataGridViewImageCell)dataGridViewProducts.Rows[index].Cells[9];
                    // Column 9 must be an image column; products without a photo get the
                    // placeholder resource picture.
                    imgCell.Value = displayImage ?? global::Demo.Properties.Resources.picture;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка загрузки: " + ex.Message);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
