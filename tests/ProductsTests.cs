/*
 * Exercises the products window against its MariaDB database, one test per job: what each role
 * sees, photo display, search, row selection, add, edit, delete and clear. Each test runs its form
 * through Ui.Run, reads the grid and text boxes by control name, and checks the message boxes that
 * Ui recorded as "caption: text". Rows a test needs are written straight to the database with
 * Insert before the form opens. They are removed in a finally block with Remove, whose title
 * prefix match also catches rows the test renamed.
 */
using System.Drawing.Imaging;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace Demo.Tests
{
    /// <summary>The 002 part: the products window's jobs against MariaDB.</summary>
    public class ProductsTests
    {
        static DataGridView Grid(Products form) => Ui.Find<DataGridView>(form, "dataGridView1");

        static TextBox Box(Products form, string name) => Ui.Find<TextBox>(form, name);

        /// <summary>
        /// Skips the placeholder row that a grid adds for new entries, so counts match only the
        /// rows actually loaded.
        /// </summary>
        static DataGridViewRow[] Rows(Products form) => Grid(form).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();

        /// <summary>
        /// Returns null when no row has that title, which the edit and delete tests use to check
        /// that a row is gone.
        /// </summary>
        static DataGridViewRow Row(Products form, string title) => Rows(form).FirstOrDefault(r => (string)r.Cells["Наименование"].Value == title);

        /// <summary>
        /// LAST_INSERT_ID runs in the same command and connection as the insert, so it returns the
        /// new product's id. Brand, size, price and stock are fixed because the tests only vary the
        /// title and the image path.
        /// </summary>
        static int Insert(string title, string imagePath = "") => Convert.ToInt32(Ui.Sql(
            "INSERT INTO Products (title, brand, size, price, count_in_stock, image_path) VALUES (@title, 'Тест', '41', 100, 1, @image); SELECT LAST_INSERT_ID();",
            new MySqlParameter("@title", title), new MySqlParameter("@image", imagePath)));

        /// <summary>
        /// Matches by prefix, so Remove("Фото") clears both photo rows and Remove("Правка") also
        /// removes the renamed "Правка готова".
        /// </summary>
        static void Remove(string title) => Ui.Sql("DELETE FROM Products WHERE title LIKE @title", new MySqlParameter("@title", title + "%"));

        /// <summary>
        /// OnCellClick is protected, so reflection calls it to raise the grid's CellClick as a
        /// mouse click on column 1 of that row would.
        /// </summary>
        static void ClickRow(Products form, DataGridViewRow row) =>
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid(form), new object[] { new DataGridViewCellEventArgs(1, row.Index) });

        [Theory]
        [InlineData("Гость", false, false)]
        [InlineData("Клиент", false, false)]
        [InlineData("Менеджер", true, false)]
        [InlineData("Администратор", true, true)]
        public void EachRoleSeesItsControls(string role, bool search, bool edit)
        {
            Ui.Run(() =>
            {
                Products form = Ui.ShowProducts(role);
                // Four rows is the product count the database starts with, and every role gets the
                // same list.
                Assert.Equal(4, Rows(form).Length);
                foreach (string name in new[] { "textBoxSearch", "comboBoxFilter", "btnOrders" })
                    Assert.Equal(search, Ui.Find<Control>(form, name).Visible);
                foreach (string name in new[] { "btnAdd", "btnUpdate", "btnDelete", "btnClear", "textBoxID", "textBoxTitle", "textBoxImagePath" })
                    Assert.Equal(edit, Ui.Find<Control>(form, name).Visible);
                // The log-out button shows for every role, the guest included.
                Assert.True(Ui.Find<Control>(form, "btnLogout").Visible);
            });
        }

        [Fact]
        public void PhotoIsShownFromItsPathAndAMissingFileIsReported()
        {
            string file = Path.Combine(Path.GetTempPath(), "demo-photo.png");
            // A real 4 by 4 PNG in the temp folder gives the first product an image path that
            // exists.
            new Bitmap(4, 4).Save(file, ImageFormat.Png);
            Insert("Фото есть", file);
            Insert("Фото нет", "/нет/такого/файла.png");
            try
            {
                Ui.Run(() =>
                {
                    Products form = Ui.ShowProducts("Администратор");
                    // Reading FormattedValue makes the grid format the image cell as a repaint
                    // would; an existing file yields an Image and no message box.
                    Assert.IsAssignableFrom<Image>(Row(form, "Фото есть").Cells["ProductImage"].FormattedValue);
                    Assert.Empty(Ui.Boxes);
                    // Each repaint formats the cell again; the missing file is reported once.
                    Assert.Null(Row(form, "Фото нет").Cells["ProductImage"].FormattedValue);
                    Assert.Null(Row(form, "Фото нет").Cells["ProductImage"].FormattedValue);
                    // Only the fixed start of the message is compared; the text after it is not
                    // checked.
                    Assert.StartsWith("Ошибка: Файл не найден: C# НЕ ВИДИТ файл по этому пути", Ui.Boxes.Single());
                });
            }
            finally { Remove("Фото"); }
        }

        [Fact]
        public void SearchFiltersByTheChosenColumnAndEmptyShowsAll()
        {
            Ui.Run(() =>
            {
                Products form = Ui.ShowProducts("Менеджер");
                Ui.Find<ComboBox>(form, "comboBoxFilter").SelectedItem = "Бренд";
                // Setting Text alone must refilter, with no button click; with Бренд chosen, only
                // the Ecco product remains.
                Box(form, "textBoxSearch").Text = "Ecco";
                Assert.Equal(new object[] { "Ботинки зимние" }, Rows(form).Select(r => r.Cells["Наименование"].Value));
                // An empty search brings back all four rows.
                Box(form, "textBoxSearch").Text = "";
                Assert.Equal(4, Rows(form).Length);
            });
        }

        [Fact]
        public void RowClickFillsTheEditFields()
        {
            Ui.Run(() =>
            {
                Products form = Ui.ShowProducts("Администратор");
                ClickRow(form, Row(form, "Кеды"));
                // The starting row Кеды has id 2, and its price comes back with two decimals, as
                // 5490.00.
                Assert.Equal(new[] { "2", "Кеды", "Converse", "40", "5490.00", "8" },
                    new[] { "textBoxID", "textBoxTitle", "textBoxBrand", "textBoxSize", "textBoxPrice", "textBoxCountInStock" }.Select(n => Box(form, n).Text));
            });
        }

        [Fact]
        public void AddNeedsTitleAndPriceReportsABadNumberAndAddsTheProduct()
        {
            try
            {
                Ui.Run(() =>
                {
                    Products form = Ui.ShowProducts("Администратор");
                    Box(form, "textBoxTitle").Text = "Новый товар";
                    // This first click has no price, so the form only warns and adds nothing.
                    Ui.Click(form, "btnAdd");
                    Box(form, "textBoxPrice").Text = "дорого";
                    // A price that is not a number gives an error box whose text after the fixed
                    // prefix varies, so the check below maps it to just Ошибка.
                    Ui.Click(form, "btnAdd");
                    Box(form, "textBoxPrice").Text = "150";
                    Box(form, "textBoxCountInStock").Text = "3";
                    Ui.Click(form, "btnAdd");
                    // After a successful add the price reads 150.00 and the edit fields are
                    // emptied.
                    Assert.Equal("150.00", Row(form, "Новый товар").Cells["Цена"].Value.ToString());
                    Assert.Equal("", Box(form, "textBoxTitle").Text);
                    Assert.Equal(new[] { "Предупреждение: Заполните хотя бы Название и Цену!", "Ошибка", "Успех: Товар успешно добавлен!" },
                        Ui.Boxes.Select(b => b.StartsWith("Ошибка: Ошибка при добавлении") ? "Ошибка" : b));
                });
            }
            finally { Remove("Новый товар"); }
        }

        [Fact]
        public void EditNeedsAnIdAndUpdatesThatProduct()
        {
            Insert("Правка");
            try
            {
                Ui.Run(() =>
                {
                    Products form = Ui.ShowProducts("Администратор");
                    // Clicking update before any row is selected only warns.
                    Ui.Click(form, "btnUpdate");
                    ClickRow(form, Row(form, "Правка"));
                    Box(form, "textBoxTitle").Text = "Правка готова";
                    Ui.Click(form, "btnUpdate");
                    // The old title is gone and the new one is present, so the selected row was
                    // renamed rather than a second one added.
                    Assert.Null(Row(form, "Правка"));
                    Assert.NotNull(Row(form, "Правка готова"));
                    Assert.Equal(new[] { "Предупреждение: Выберите товар из таблицы для редактирования!", "Успех: Данные товара успешно обновлены!" }, Ui.Boxes);
                });
            }
            finally { Remove("Правка"); }
        }

        [Fact]
        public void DeleteNeedsAnIdAndRemovesTheProductOnlyAfterYes()
        {
            int id = Insert("Удаление");
            try
            {
                Ui.Run(() =>
                {
                    Products form = Ui.ShowProducts("Администратор");
                    // With textBoxID empty the click only warns.
                    Ui.Click(form, "btnDelete");
                    // Typing the id is enough: delete reads it from textBoxID, with no row
                    // selected.
                    Box(form, "textBoxID").Text = id.ToString();
                    // The confirmation answered No must leave the row in place.
                    Ui.Answer = DialogResult.No;
                    Ui.Click(form, "btnDelete");
                    Assert.NotNull(Row(form, "Удаление"));
                    Ui.Answer = DialogResult.Yes;
                    Ui.Click(form, "btnDelete");
                    Assert.Null(Row(form, "Удаление"));
                    Assert.Equal("", Box(form, "textBoxID").Text);
                    // Only the first and last boxes are checked; the two confirmation prompts,
                    // answered No and then Yes, lie between them.
                    Assert.Equal("Предупреждение: Выберите товар из таблицы для удаления!", Ui.Boxes[0]);
                    Assert.Equal("Успех: Товар успешно удален!", Ui.Boxes.Last());
                });
                // Checked in the database after the forms have closed, so the delete reached
                // MariaDB and not only the grid.
                Assert.Equal(0L, Convert.ToInt64(Ui.Sql("SELECT COUNT(*) FROM Products WHERE title = 'Удаление'")));
            }
            finally { Remove("Удаление"); }
        }

        [Fact]
        public void ClearEmptiesTheEditFields()
        {
            Ui.Run(() =>
            {
                Products form = Ui.ShowProducts("Администратор");
                ClickRow(form, Row(form, "Кеды"));
                // Clear must empty all seven edit fields, the id included.
                Ui.Click(form, "btnClear");
                Assert.All(new[] { "textBoxID", "textBoxTitle", "textBoxBrand", "textBoxSize", "textBoxPrice", "textBoxCountInStock", "textBoxImagePath" },
                    n => Assert.Equal("", Box(form, n).Text));
            });
        }
    }
}
