/*
 * Shows the products table from a MySQL database in a grid with a photo column, and lets the
 * signed-in user search, pick, add, edit and delete products depending on AuthUser.Role. On load
 * the filter list is filled and role visibility applied, then LoadProductsData binds a fresh
 * DataTable; typing in the search box rebinds the grid with a filtered query instead. Clicking a
 * row copies its values into the text boxes, which the add, update and delete handlers then read,
 * so update and delete need a clicked row first. Each database change opens its own connection and
 * reloads the grid after success. Photos are supplied while cells are formatted, cached in images
 * by path, with reportedPaths limiting error boxes to one per path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using System.Drawing;

namespace Demo
{
    public partial class Products : Form
    {
        // Твоя строка подключения с root и паролем
        string connectionString = "server=localhost;port=3306;username=root;password=your_password;database=demo;";
        // Фото, уже загруженные по пути, и пути, о которых уже сообщено
        readonly Dictionary<string, Image> images = new Dictionary<string, Image>();
        /// <summary>
        /// HashSet.Add returns false for a path already present, which is how CellFormatting tells
        /// a first failure from a repeat.
        /// </summary>
        readonly HashSet<string> reportedPaths = new HashSet<string>();

        public Products()
        {
            InitializeComponent();
        }

        private void Products_Load(object sender, EventArgs e)
        {
            comboBoxFilter.Items.Clear();
            comboBoxFilter.Items.AddRange(new string[] { "Название", "ID", "Бренд", "Размер" });
            // Index 0 makes "Название" the default filter, so the search handler always finds a
            // SelectedItem; these item texts must match the case labels in
            // textBoxSearch_TextChanged exactly or the search falls back to title.
            comboBoxFilter.SelectedIndex = 0;

            // Сначала применяем права доступа, затем сразу загружаем таблицу
            ApplyRolePermissions();
            LoadProductsData();
        }

        /// <summary>
        /// Roles are compared as exact strings: guests and clients see only the grid and logout,
        /// managers also get search, filter and orders, and administrators get everything including
        /// the edit boxes. A role matching none of the three branches, such as the empty string
        /// logout leaves, changes nothing, so controls keep the visibility the designer gave them.
        /// </summary>
        private void ApplyRolePermissions()
        {
            if (AuthUser.Role == "Гость" || AuthUser.Role == "Клиент")
            {
                textBoxSearch.Visible = false;
                comboBoxFilter.Visible = false;
                btnOrders.Visible = false;
                btnAdd.Visible = false;
                btnUpdate.Visible = false;
                btnDelete.Visible = false;
                btnClear.Visible = false;
                SetCrudFieldsVisible(false);
            }
            else if (AuthUser.Role == "Менеджер")
            {
                textBoxSearch.Visible = true;
                comboBoxFilter.Visible = true;
                btnOrders.Visible = true;
                btnAdd.Visible = false;
                btnUpdate.Visible = false;
                btnDelete.Visible = false;
                btnClear.Visible = false;
                SetCrudFieldsVisible(false);
            }
            else if (AuthUser.Role == "Администратор")
            {
                textBoxSearch.Visible = true;
                comboBoxFilter.Visible = true;
                btnOrders.Visible = true;
                btnAdd.Visible = true;
                btnUpdate.Visible = true;
                btnDelete.Visible = true;
                btnClear.Visible = true;
                SetCrudFieldsVisible(true);
            }
        }

        /// <summary>
        /// Shows or hides all seven edit boxes together, so a role never sees only part of the edit
        /// form.
        /// </summary>
        private void SetCrudFieldsVisible(bool visible)
        {
            textBoxID.Visible = visible;
            textBoxTitle.Visible = visible;
            textBoxBrand.Visible = visible;
            textBoxPrice.Visible = visible;
            textBoxSize.Visible = visible;
            textBoxCountInStock.Visible = visible;
            textBoxImagePath.Visible = visible;

            // When the boxes are hidden, focus moves to the grid so it does not stay on a control
            // the user can no longer see.
            if (!visible)
            {
                dataGridView1.Focus();
            }
        }

        /// <summary>
        /// Reads every product into a new DataTable and binds it, replacing any search result on
        /// screen. The SQL aliases become the grid column names that CellClick looks up, so
        /// changing an alias here means changing it there too. Any exception from opening, filling
        /// or binding is shown in a message box instead of propagating.
        /// </summary>
        public void LoadProductsData()
        {
            string queryString = "SELECT id_product AS 'ID', title AS 'Наименование', brand AS 'Бренд', size AS 'Размер', price AS 'Цена', count_in_stock AS 'Остаток', image_path FROM Products";

            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    MySqlDataAdapter adapter = new MySqlDataAdapter(queryString, connection);
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);

                    dataGridView1.DataSource = dataTable;

                    // image_path stays in the table because CellClick and CellFormatting read it,
                    // but it is hidden from view.
                    if (dataGridView1.Columns["image_path"] != null)
                        dataGridView1.Columns["image_path"].Visible = false;

                    // The unbound photo column is inserted only once, at position 0, so repeated
                    // reloads do not stack duplicate columns.
                    if (!dataGridView1.Columns.Contains("ProductImage"))
                    {
                        DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
                        imgCol.Name = "ProductImage";
                        imgCol.HeaderText = "Фото";
                        imgCol.ImageLayout = DataGridViewImageCellLayout.Zoom;
                        dataGridView1.Columns.Insert(0, imgCol);
                    }

                    // RowTemplate covers rows created later; rows already made by binding need the
                    // loop to get the same 80-pixel height.
                    dataGridView1.RowTemplate.Height = 80;
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        row.Height = 80;
                    }

                    dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка загрузки данных: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fills each row's photo cell from the images folder under the application base directory,
        /// so a stored name "a.jpg" resolves to that folder's a.jpg. Rows whose cell value is null
        /// are skipped; a missing file or empty name gets a blank 1×1 bitmap instead of a picture.
        /// </summary>
        private void PopulateImages()
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["image_path"].Value != null)
                {
                    string imageName = row.Cells["image_path"].Value.ToString();
                    string fullPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", imageName);

                    if (File.Exists(fullPath) && !string.IsNullOrEmpty(imageName))
                    {
                        row.Cells["ProductImage"].Value = Image.FromFile(fullPath);
                    }
                    else
                    {
                        row.Cells["ProductImage"].Value = new Bitmap(1, 1);
                    }
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e) { }

        /// <summary>
        /// With textBoxID emptied, a following update or delete is refused until a row is clicked
        /// again; focus goes to the title box ready for a new entry.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearTextBoxes();
            dataGridView1.ClearSelection();
            textBoxTitle.Focus();
        }

        /// <summary>
        /// Deletes the product whose ID CellClick put in textBoxID; an empty ID stops with a
        /// warning, and answering No to the confirmation does nothing.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxID.Text))
            {
                MessageBox.Show("Выберите товар из таблицы для удаления!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult dr = MessageBox.Show("Вы уверены, что хотите удалить этот товар?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dr == DialogResult.Yes)
            {
                string deleteCommand = "DELETE FROM Products WHERE id_product = @id";

                using (MySqlConnection connection = new MySqlConnection(connectionString))
                {
                    try
                    {
                        connection.Open();
                        MySqlCommand command = new MySqlCommand(deleteCommand, connection);
                        command.Parameters.AddWithValue("@id", textBoxID.Text);

                        command.ExecuteNonQuery();
                        MessageBox.Show("Товар успешно удален!", "Успех", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The boxes are cleared before reloading so the deleted ID is no longer
                        // there for another update or delete.
                        ClearTextBoxes();
                        LoadProductsData();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Ошибка при удалении: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a new query on every keystroke; trimmed text that ends up empty reloads the full
        /// list instead of searching.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            string searchText = textBoxSearch.Text.Trim();
            if (string.IsNullOrEmpty(searchText))
            {
                LoadProductsData();
                return;
            }

            string columnName = "title";
            // The column name placed into the SQL text comes only from these fixed literals, while
            // the user's text goes in separately as the @search parameter.
            switch (comboBoxFilter.SelectedItem.ToString())
            {
                case "ID": columnName = "id_product"; break;
                case "Бренд": columnName = "brand"; break;
                case "Размер": columnName = "size"; break;
                case "Название": columnName = "title"; break;
            }

            string queryString = $"SELECT id_product AS 'ID', title AS 'Наименование', brand AS 'Бренд', size AS 'Размер', price AS 'Цена', count_in_stock AS 'Остаток', image_path FROM Products WHERE {columnName} LIKE @search";

            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    MySqlCommand command = new MySqlCommand(queryString, connection);
                    // Example: typing " nike " with filter "Бренд" trims to "nike", selects column
                    // brand and sends "%nike%", so any brand containing nike anywhere matches.
                    command.Parameters.AddWithValue("@search", "%" + searchText + "%");

                    MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);

                    dataGridView1.DataSource = dataTable;

                    // Repeats the column hiding and 80-pixel row height of LoadProductsData for
                    // the newly bound table.
                    if (dataGridView1.Columns["image_path"] != null) dataGridView1.Columns["image_path"].Visible = false;

                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        row.Height = 80;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при поиске: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ClearTextBoxes()
        {
            textBoxID.Clear();
            textBoxTitle.Clear();
            textBoxBrand.Clear();
            textBoxSize.Clear();
            textBoxPrice.Clear();
            textBoxCountInStock.Clear();
            textBoxImagePath.Clear();
        }

        /// <summary>
        /// These empty handlers are subscribed in InitializeComponent; deleting one also requires
        /// deleting its += line there or the form will not build.
        /// </summary>
        private void textBoxID_TextChanged(object sender, EventArgs e) { }
        private void textBoxTitle_TextChanged(object sender, EventArgs e) { }
        private void textBoxBrand_TextChanged(object sender, EventArgs e) { }
        private void textBoxSize_TextChanged(object sender, EventArgs e) { }
        private void textBoxPrice_TextChanged(object sender, EventArgs e) { }
        private void textBoxCountInStock_TextChanged(object sender, EventArgs e) { }
        private void textBoxImagePath_TextChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Only title and price are checked for emptiness, yet price and count are both converted
        /// with Convert under the current culture. An empty or non-numeric count or price throws
        /// FormatException before ExecuteNonQuery, the catch reports it, and nothing is inserted.
        /// The insert lists no id column.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxTitle.Text) || string.IsNullOrEmpty(textBoxPrice.Text))
            {
                MessageBox.Show("Заполните хотя бы Название и Цену!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string insertCommand = "INSERT INTO Products (title, brand, size, price, count_in_stock, image_path) VALUES (@title, @brand, @size, @price, @count, @image)";

            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    MySqlCommand command = new MySqlCommand(insertCommand, connection);

                    command.Parameters.AddWithValue("@title", textBoxTitle.Text.Trim());
                    command.Parameters.AddWithValue("@brand", textBoxBrand.Text.Trim());
                    command.Parameters.AddWithValue("@size", textBoxSize.Text.Trim());
                    command.Parameters.AddWithValue("@price", Convert.ToDecimal(textBoxPrice.Text.Trim()));
                    command.Parameters.AddWithValue("@count", Convert.ToInt32(textBoxCountInStock.Text.Trim()));
                    command.Parameters.AddWithValue("@image", textBoxImagePath.Text.Trim());

                    command.ExecuteNonQuery();
                    MessageBox.Show("Товар успешно добавлен!", "Успех", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Reloading before clearing means the grid reflects the new row even if the
                    // user acts again at once.
                    LoadProductsData();
                    ClearTextBoxes();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при добавлении: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Overwrites all six fields of the product identified by textBoxID with the current box
        /// contents, so a blank brand, size or image box writes an empty string; price and count
        /// follow the same conversion and failure path as btnAdd_Click.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxID.Text))
            {
                MessageBox.Show("Выберите товар из таблицы для редактирования!", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string updateCommand = @"UPDATE Products 
                     SET title = @title, brand = @brand, size = @size, price = @price, count_in_stock = @count, image_path = @image 
                     WHERE id_product = @id";

            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    MySqlCommand command = new MySqlCommand(updateCommand, connection);

                    command.Parameters.AddWithValue("@id", textBoxID.Text);
                    command.Parameters.AddWithValue("@title", textBoxTitle.Text.Trim());
                    command.Parameters.AddWithValue("@brand", textBoxBrand.Text.Trim());
                    command.Parameters.AddWithValue("@size", textBoxSize.Text.Trim());
                    command.Parameters.AddWithValue("@price", Convert.ToDecimal(textBoxPrice.Text.Trim()));
                    command.Parameters.AddWithValue("@count", Convert.ToInt32(textBoxCountInStock.Text.Trim()));
                    command.Parameters.AddWithValue("@image", textBoxImagePath.Text.Trim());

                    command.ExecuteNonQuery();
                    MessageBox.Show("Данные товара успешно обновлены!", "Успех", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    LoadProductsData();
                    ClearTextBoxes();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при обновлении: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void comboBoxFilter_SelectedIndexChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored. Column names are the SQL aliases
        /// from the load and search queries; a database NULL arrives as DBNull, whose ToString is
        /// empty, so that box is simply cleared.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                textBoxID.Text = row.Cells["ID"].Value?.ToString();
                textBoxTitle.Text = row.Cells["Наименование"].Value?.ToString();
                textBoxBrand.Text = row.Cells["Бренд"].Value?.ToString();
                textBoxSize.Text = row.Cells["Размер"].Value?.ToString();
                textBoxPrice.Text = row.Cells["Цена"].Value?.ToString();
                textBoxCountInStock.Text = row.Cells["Остаток"].Value?.ToString();
                textBoxImagePath.Text = row.Cells["image_path"].Value?.ToString();
            }
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This runs every time a photo cell is formatted, so each path's image is read once and
            // kept in images, and a path that fails is reported once. e.Value is only the displayed
            // value; the cell itself keeps no image.
            if (dataGridView1.Columns[e.ColumnIndex].Name == "ProductImage" && e.RowIndex >= 0)
            {
                DataGridViewRow row = dataGridView1.Rows[e.RowIndex];
                // A database NULL is DBNull rather than null, so it passes this check but trims to
                // an empty string and returns at the next test.
                if (row.Cells["image_path"].Value != null)
                {
                    // 1. Берем путь к файлу из таблицы и убираем случайные пробелы по краям
                    string relativePath = row.Cells["image_path"].Value.ToString().Trim();

                    // Проверка: если ячейка пустая, пропускаем
                    if (string.IsNullOrEmpty(relativePath)) return;

                    try
                    {
                        // 2. Проверяем на диске
                        if (File.Exists(relativePath))
                        {
                            // A copy needs no open stream to paint, unlike an image read from one.
                            if (!images.ContainsKey(relativePath))
                            {
                                using (FileStream fs = new FileStream(relativePath, FileMode.Open, FileAccess.Read))
                                using (Image image = Image.FromStream(fs))
                                {
                                    images[relativePath] = new Bitmap(image);
                                }
                            }
                            e.Value = images[relativePath];
                        }
                        else
                        {
                            // Add succeeds only the first time a path is seen, so a missing file
                            // produces one message however many times its cell is redrawn.
                            if (reportedPaths.Add(relativePath))
                                MessageBox.Show("C# НЕ ВИДИТ файл по этому пути:\n\n\"" + relativePath + "\"\n\nПроверь, совпадает ли имя файла и буквы!",
                                    "Ошибка: Файл не найден");
                            e.Value = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A file that fails to open is never put into images, so every later
                        // formatting pass tries to read it again, but the message appears only
                        // once per path.
                        if (reportedPaths.Add(relativePath))
                            MessageBox.Show("Файл найден, но C# не может его открыть.\nОшибка: " + ex.Message,
                                "Ошибка формата");
                        e.Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Logout resets the static AuthUser fields to 0 and empty strings, then hands control to
        /// the login form.
        /// </summary>
        private void btnLogout_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Вы уверены, что хотите выйти из аккаунта?",
                "Выход из системы", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                AuthUser.Id = 0;
                AuthUser.FIO = string.Empty;
                AuthUser.Role = string.Empty;

                // Hiding first leaves only the login dialog visible; Close runs only after that
                // modal dialog has returned.
                this.Hide();

                Reg loginForm = new Reg();
                loginForm.ShowDialog();

                this.Close();
            }
        }

        /// <summary>
        /// This form is hidden for as long as the Orders dialog is open, and setting Owner ties
        /// that dialog to this form.
        /// </summary>
        private void btnOrders_Click(object sender, EventArgs e)
        {
            this.Hide();
            Orders ordersForm = new Orders();
            ordersForm.Owner = this;
            ordersForm.ShowDialog();
        }
    }
}
