namespace Demo
{
    partial class Products
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            textBoxID = new TextBox();
            textBoxTitle = new TextBox();
            textBoxBrand = new TextBox();
            textBoxSize = new TextBox();
            textBoxPrice = new TextBox();
            btnAdd = new Button();
            btnUpdate = new Button();
            btnDelete = new Button();
            comboBoxFilter = new ComboBox();
            textBoxSearch = new TextBox();
            textBoxCountInStock = new TextBox();
            textBoxImagePath = new TextBox();
            btnClear = new Button();
            btnLogout = new Button();
            btnOrders = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(0, 33);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(616, 295);
            dataGridView1.TabIndex = 0;
            dataGridView1.CellClick += dataGridView1_CellClick;
            dataGridView1.CellContentClick += dataGridView1_CellContentClick;
            dataGridView1.CellFormatting += dataGridView1_CellFormatting;
            // 
            // textBoxID
            // 
            textBoxID.Location = new Point(622, 3);
            textBoxID.Name = "textBoxID";
            textBoxID.Size = new Size(100, 23);
            textBoxID.TabIndex = 1;
            textBoxID.TextChanged += textBoxID_TextChanged;
            // 
            // textBoxTitle
            // 
            textBoxTitle.Location = new Point(622, 33);
            textBoxTitle.Name = "textBoxTitle";
            textBoxTitle.Size = new Size(100, 23);
            textBoxTitle.TabIndex = 1;
            textBoxTitle.TextChanged += textBoxTitle_TextChanged;
            // 
            // textBoxBrand
            // 
            textBoxBrand.Location = new Point(622, 62);
            textBoxBrand.Name = "textBoxBrand";
            textBoxBrand.Size = new Size(100, 23);
            textBoxBrand.TabIndex = 1;
            textBoxBrand.TextChanged += textBoxBrand_TextChanged;
            // 
            // textBoxSize
            // 
            textBoxSize.Location = new Point(622, 91);
            textBoxSize.Name = "textBoxSize";
            textBoxSize.Size = new Size(100, 23);
            textBoxSize.TabIndex = 1;
            textBoxSize.TextChanged += textBoxSize_TextChanged;
            // 
            // textBoxPrice
            // 
            textBoxPrice.Location = new Point(622, 120);
            textBoxPrice.Name = "textBoxPrice";
            textBoxPrice.Size = new Size(100, 23);
            textBoxPrice.TabIndex = 1;
            textBoxPrice.TextChanged += textBoxPrice_TextChanged;
            // 
            // btnAdd
            // 
            btnAdd.Location = new Point(636, 236);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(75, 23);
            btnAdd.TabIndex = 2;
            btnAdd.Text = "Добавить";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            // 
            // btnUpdate
            // 
            btnUpdate.Location = new Point(622, 265);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(97, 23);
            btnUpdate.TabIndex = 2;
            btnUpdate.Text = "Редактировать";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // btnDelete
            // 
            btnDelete.Location = new Point(636, 294);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(75, 23);
            btnDelete.TabIndex = 2;
            btnDelete.Text = "Удалить";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // comboBoxFilter
            // 
            comboBoxFilter.FormattingEnabled = true;
            comboBoxFilter.Location = new Point(376, 393);
            comboBoxFilter.Name = "comboBoxFilter";
            comboBoxFilter.Size = new Size(121, 23);
            comboBoxFilter.TabIndex = 3;
            comboBoxFilter.SelectedIndexChanged += comboBoxFilter_SelectedIndexChanged;
            // 
            // textBoxSearch
            // 
            textBoxSearch.Location = new Point(376, 364);
            textBoxSearch.Name = "textBoxSearch";
            textBoxSearch.Size = new Size(100, 23);
            textBoxSearch.TabIndex = 4;
            textBoxSearch.TextChanged += textBoxSearch_TextChanged;
            // 
            // textBoxCountInStock
            // 
            textBoxCountInStock.Location = new Point(622, 149);
            textBoxCountInStock.Name = "textBoxCountInStock";
            textBoxCountInStock.Size = new Size(100, 23);
            textBoxCountInStock.TabIndex = 1;
            textBoxCountInStock.TextChanged += textBoxCountInStock_TextChanged;
            // 
            // textBoxImagePath
            // 
            textBoxImagePath.Location = new Point(622, 178);
            textBoxImagePath.Name = "textBoxImagePath";
            textBoxImagePath.Size = new Size(100, 23);
            textBoxImagePath.TabIndex = 1;
            textBoxImagePath.TextChanged += textBoxImagePath_TextChanged;
            // 
            // btnClear
            // 
            btnClear.Location = new Point(622, 323);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(97, 23);
            btnClear.TabIndex = 2;
            btnClear.Text = "Очистить поля";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // btnLogout
            // 
            btnLogout.Location = new Point(62, 393);
            btnLogout.Name = "btnLogout";
            btnLogout.Size = new Size(152, 23);
            btnLogout.TabIndex = 5;
            btnLogout.Text = "Выйти из аккаунта";
            btnLogout.UseVisualStyleBackColor = true;
            btnLogout.Click += btnLogout_Click;
            // 
            // btnOrders
            // 
            btnOrders.Location = new Point(251, 392);
            btnOrders.Name = "btnOrders";
            btnOrders.Size = new Size(75, 23);
            btnOrders.TabIndex = 6;
            btnOrders.Text = "Заказы";
            btnOrders.UseVisualStyleBackColor = true;
            btnOrders.Click += btnOrders_Click;
            // 
            // Products
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(btnOrders);
            Controls.Add(btnLogout);
            Controls.Add(textBoxSearch);
            Controls.Add(comboBoxFilter);
            Controls.Add(btnClear);
            Controls.Add(btnDelete);
            Controls.Add(btnUpdate);
            Controls.Add(btnAdd);
            Controls.Add(textBoxImagePath);
            Controls.Add(textBoxCountInStock);
            Controls.Add(textBoxPrice);
            Controls.Add(textBoxSize);
            Controls.Add(textBoxBrand);
            Controls.Add(textBoxTitle);
            Controls.Add(textBoxID);
            Controls.Add(dataGridView1);
            Font = new Font("Segoe UI", 9F);
            Name = "Products";
            Text = "Products";
            Load += Products_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DataGridView dataGridView1;
        private TextBox textBoxID;
        private TextBox textBoxTitle;
        private TextBox textBoxBrand;
        private TextBox textBoxSize;
        private TextBox textBoxPrice;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private ComboBox comboBoxFilter;
        private TextBox textBoxSearch;
        private TextBox textBoxCountInStock;
        private TextBox textBoxImagePath;
        private Button btnClear;
        private Button btnLogout;
        private Button btnOrders;
    }
}
