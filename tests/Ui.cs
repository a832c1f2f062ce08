using System.Reflection;
using System.Runtime.ExceptionServices;
using MySql.Data.MySqlClient;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Demo.Tests
{
    /// <summary>
    /// Drives the program's real forms on a UI thread of their own (under xvfb-run). A timer
    /// answers each message box and acts on each window that a test waits for, also while a
    /// modal window blocks the test's own code.
    /// </summary>
    public static class Ui
    {
        /// <summary>Message boxes answered so far, as "caption: text".</summary>
        public static readonly List<string> Boxes = new List<string>();
        /// <summary>The answer every message box gets.</summary>
        public static DialogResult Answer;
        static readonly List<(Type type, Action<Form> act)> waiting = new List<(Type, Action<Form>)>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static Exception error;

        /// <summary>Acts on the next window of type T that shows up, in the order given.</summary>
        public static void When<T>(Action<T> act) where T : Form => waiting.Add((typeof(T), f => act((T)f)));

        public static void Run(Action body)
        {
            Boxes.Clear();
            Answer = DialogResult.Yes;
            error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                DateTime end = DateTime.Now.AddSeconds(60);
                timer.Tick += (s, e) => Tick(end);
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = error ?? ex; }
                timer.Dispose();
                foreach (Form f in Open()) f.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            int left = waiting.Count;
            waiting.Clear();
            seen.Clear();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            Assert.True(left == 0, left + " awaited window(s) never showed up");
        }

        static Form[] Open() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && !seen.Contains(f)).ToArray();

        static void Tick(DateTime end)
        {
            // Mono's message box is a form of its own.
            Form box = Open().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                seen.Add(box);
                Boxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = Answer;
                return;
            }
            if (error != null || DateTime.Now > end)
            {
                error = error ?? new TimeoutException("the forms did not finish");
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
                return;
            }
            Form form = waiting.Count > 0 ? Open().FirstOrDefault(f => f.GetType() == waiting[0].type) : null;
            if (form == null) return;
            seen.Add(form);
            Action<Form> act = waiting[0].act;
            waiting.RemoveAt(0);
            // Run outside the tick: Mono fires no tick while a handler of the same timer runs.
            form.BeginInvoke((Action)(() =>
            {
                try { act(form); }
                catch (Exception ex) { error = error ?? ex; }
            }));
        }

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        public static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

        public static void SignIn(Reg form, string login, string password)
        {
            Find<TextBox>(form, "textBoxLogin").Text = login;
            Find<TextBox>(form, "textBoxPassword").Text = password;
            Click(form, "btnLogin");
        }

        /// <summary>Shows the products window as the given role sees it.</summary>
        public static Products ShowProducts(string role)
        {
            AuthUser.Role = role;
            var form = new Products();
            form.Show();
            return form;
        }

        /// <summary>Runs SQL against the products window's own database.</summary>
        public static object Sql(string sql, params MySqlParameter[] parameters)
        {
            using (var connection = new MySqlConnection("server=localhost;port=3306;username=root;password=your_password;database=demo;"))
            {
                connection.Open();
                var command = new MySqlCommand(sql, connection);
                command.Parameters.AddRange(parameters);
                return command.ExecuteScalar();
            }
        }
    }
}
