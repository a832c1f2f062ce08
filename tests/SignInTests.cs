/*
 * Checks the sign-in flow against PostgreSQL. Start-up opens the sign-in window, a good login
 * fills AuthUser and opens the products window for that role, a bad one changes nothing, log-out
 * clears the user, and the orders window hides and then restores the products window. Windows that
 * open from inside a click are handled by actions queued with Ui.When before Ui.Run, and those
 * actions run in queue order as each window appears.
 */
using System.Reflection;

namespace Demo.Tests
{
    /// <summary>The 001 part: start, sign-in, log-out and orders, against PostgreSQL.</summary>
    public class SignInTests
    {
        static bool Shows(Form form, string control) => Ui.Find<Control>(form, control).Visible;

        [Fact]
        public void StartOpensTheSignInWindow()
        {
            bool opened = false;
            // The queued action records the caption and closes the window, so invoking Main can
            // finish.
            Ui.When<Reg>(reg => { opened = reg.Text == "Авторизация"; reg.Close(); });
            // Program.Main is not public, so it is found and invoked through reflection.
            MethodInfo main = typeof(Reg).Assembly.GetType("Demo.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            Ui.Run(() => main.Invoke(null, null));
            Assert.True(opened);
        }

        [Fact]
        public void SignInOpensProductsWithTheRolesView()
        {
            Ui.When<Products>(products =>
            {
                Assert.Equal("Менеджер", AuthUser.Role);
                Assert.Equal("Петрова Мария Сергеевна", AuthUser.FIO);
                Assert.True(Shows(products, "btnOrders") && Shows(products, "textBoxSearch"));
                Assert.False(Shows(products, "btnAdd") || Shows(products, "textBoxTitle"));
                products.Close();
            });
            // Assigned on the UI thread and read only after Run has joined that thread.
            Reg reg = null;
            Ui.Run(() => { reg = new Reg(); reg.Show(); Ui.SignIn(reg, "manager", "manager"); });
            Assert.False(reg.Visible);
            Assert.NotEqual(0, AuthUser.Id);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndSetsNothing()
        {
            // A role no sign-in sets shows that a failed sign-in leaves AuthUser untouched.
            AuthUser.Role = "нет";
            bool stays = false;
            Ui.Run(() => { var reg = new Reg(); reg.Show(); Ui.SignIn(reg, "admin", "wrong"); stays = reg.Visible; });
            Assert.Equal(new[] { "Ошибка входа: Неверный логин или пароль!" }, Ui.Boxes);
            Assert.Equal("нет", AuthUser.Role);
            Assert.True(stays);
        }

        [Fact]
        public void LogOutClearsTheUserAndANewSignInWorks()
        {
            // Queue order matters. The log-out confirmation gets the default Yes, the sign-in
            // window that follows must show a cleared user, and the client sign-in then opens a
            // second products window.
            Ui.When<Products>(products => Ui.Click(products, "btnLogout"));
            Ui.When<Reg>(reg =>
            {
                Assert.Equal((0, "", ""), (AuthUser.Id, AuthUser.FIO, AuthUser.Role));
                Ui.SignIn(reg, "client", "client");
            });
            Ui.When<Products>(products => { Assert.Equal("Клиент", AuthUser.Role); products.Close(); });
            Ui.Run(() => { var reg = new Reg(); reg.Show(); Ui.SignIn(reg, "admin", "admin"); });
            Assert.Contains("Выход из системы: Вы уверены, что хотите выйти из аккаунта?", Ui.Boxes);
        }

        [Fact]
        public void OrdersListsTheOrdersAndClosingShowsProductsAgain()
        {
            Products products = null;
            Ui.When<Orders>(orders =>
            {
                Assert.False(products.Visible);
                var grid = Ui.Find<DataGridView>(orders, "dataGridViewOrders");
                // The three order statuses, in the order the grid lists them.
                Assert.Equal(new[] { "Новый", "Выдан", "В пути" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Статус"].Value));
                orders.Close();
            });
            bool shown = false;
            Ui.Run(() => { products = Ui.ShowProducts("Менеджер"); Ui.Click(products, "btnOrders"); shown = products.Visible; });
            Assert.True(shown);
            // No message box may appear anywhere along the way.
            Assert.Empty(Ui.Boxes);
        }
    }
}
