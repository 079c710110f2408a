/*
 * Lists the orders due on the picked delivery date as radio buttons in buttonPanel. Clicking one
 * loads its line items into siparisDetayListesi and rewrites the order's status. Double-clicking
 * an item toggles its packed state, and the wash button raises its wash count. Clicking an item
 * loads its notes from the comma-separated fis_notid column; in note mode buttonPanel holds
 * checkbox buttons that add or remove note ids. buttonPanel.Tag ("siparis" or "not") records which
 * set of buttons is shown. The fields seciliSiparisID, seciliFisID, selectedButton and notlar
 * carry the current selection between handlers.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;

namespace SelveVia {
    public partial class paketlemeForm : Form {
        /// <summary>
        /// Every query below goes through db.query, and each method closes the returned reader
        /// before it issues another query.
        /// </summary>
        private database db = new database();
        /// <summary>
        /// Fiş no text of the last clicked order button. The double-click handler uses it to
        /// reselect that order after siparisleriYukle rebuilds the buttons.
        /// </summary>
        private string selectedButton = String.Empty;
        /// <summary>
        /// Id of the order whose items are shown. urunListesi sets it, and the double-click and
        /// wash handlers reuse it to reload the list.
        /// </summary>
        private string seciliSiparisID = "";
        /// <summary>
        /// Line item id set by the last cell click. The unchecked branch of noteButtons_Click
        /// reloads notes for this id.
        /// </summary>
        private string seciliFisID = String.Empty;
        /// <summary>
        /// Note ids of the last loaded line item, as strings. seciliNotlar checks every note button
        /// whose Tag is in this array.
        /// </summary>
        private String[] notlar = new String[] { };

        public paketlemeForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Tag must be set before any handler calls seciliNotlar, because seciliNotlar reads
        /// buttonPanel.Tag.ToString().
        /// </summary>
        private void paketlemeForm_Load(object sender, EventArgs e) {
            siparisleriYukle();
            buttonPanel.Tag = "siparis";
        }

        /**
         * Var olan butonları silerek .. sipariş listesini yükler
         */
        private void siparisleriYukle() {
            // Removes whatever buttons are shown, whether order buttons or note buttons, before
            // rebuilding.
            buttonPanel.Controls.Clear();
            // Selects orders with status 5 and siparis_yh 0 whose delivery date equals the picker
            // text converted by db.getSQLDate, sorted by fiş no.
            String query = "select id, siparis_fisno " +
                            "from siparislistesi " +
                            "WHERE siparis_durum=5 " +
                            "AND siparis_yh=0 " +
                            " AND siparis_teslim='" + db.getSQLDate(dateTeslim.Text) + "' " +
                            "ORDER BY siparis_fisno ASC";
            MySqlDataReader mdr = db.query(query);
            if (mdr.HasRows) {
                // Grid layout of five buttons per row, each 107 wide with a step of 113 and rows
                // 36 apart. For example, i=4 sits at x=12+4*113=464, y=0, and i=5 wraps to x=12,
                // y=36.
                int bx = 12; int i = 0, by = 0;
                while (mdr.Read()) {
                    if (i % 5 == 0 && i != 0) {
                        by += 36;
                        bx = 12;
                    }

                    // Text is the fiş no, which siparisListesindeBul matches on. Tag is the order
                    // id, which productButtons_Click passes to urunListesi.
                    RadioButton newButton = productButton(mdr["siparis_fisno"].ToString(), mdr["id"].ToString(), bx, by);
                    buttonPanel.Controls.Add(newButton);
                    bx += 113;
                    i++;
                }
            }
            mdr.Close();
        }

        /// <summary>
        /// Same layout pattern for note checkboxes, two per row with a step of 276 and rows 30
        /// apart. For example, i=1 sits at x=288 and i=2 wraps to x=12, y=30.
        /// </summary>
        private void noteButtons() {
            buttonPanel.Controls.Clear();
            String query = "SELECT id, note_text FROM note " +
                            "WHERE note_group='Notlar' AND note_modul='Sipariş Hesap' " +
                            "ORDER BY note_text ASC";
            MySqlDataReader mdr = db.query(query);
            if (mdr.HasRows) {
                int bx = 12; int i = 0, by = 0;
                while (mdr.Read()) {
                    if (i % 2 == 0 && i != 0) {
                        by += 30;
                        bx = 12;
                    }

                    CheckBox newButton = noteButton(mdr["note_text"].ToString(), mdr["id"].ToString(), bx, by);
                    buttonPanel.Controls.Add(newButton);
                    bx += 276;
                    i++;
                }
            }
            mdr.Close();
        }

        /// <summary>
        /// A CheckBox drawn as a toggle button. Its Tag holds the note id, which is compared with
        /// notlar and with the notid column of noteListesi.
        /// </summary>
        private CheckBox noteButton(String text, String id, int x, int y) {
            CheckBox newButton = new CheckBox();
            newButton.Appearance = Appearance.Button;
            newButton.Location = new Point(x, y);
            newButton.Text = text;
            newButton.Tag = id;
            newButton.Size = new Size(270, 30);
            newButton.Font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            newButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            newButton.Click += new System.EventHandler(noteButtons_Click);

            return newButton;
        }

        /// <summary>
        /// Click is raised after the CheckBox has toggled, so CheckState is already the new state.
        /// With no current item row, seciliNotlar resets the buttons to match notlar and nothing is
        /// written.
        /// </summary>
        private void noteButtons_Click(object sender, EventArgs e) {
            CheckBox activeButton = (CheckBox)sender;
            if (siparisDetayListesi.CurrentRow == null) { seciliNotlar(); return; } // listede ürün yoksa düğmeyi geri al
            String noteid = activeButton.Tag.ToString();
            // Column 0 is the hidden fisid column, which holds the fis_detay id.
            String sid = siparisDetayListesi.Rows[siparisDetayListesi.CurrentRow.Index].Cells[0].Value.ToString();

            if (activeButton.CheckState == CheckState.Checked) {
                try {
                    String noteidSql = MySqlHelper.EscapeString(noteid);
                    // An empty fis_notid becomes just the id; otherwise ",id" is appended. For
                    // example, "3,7" with note 9 becomes "3,7,9".
                    String sql = "UPDATE fis_detay SET fis_notid=IF(LENGTH(fis_notid) > 0, CONCAT(fis_notid, ',"+noteidSql+"'), '"+noteidSql+"') WHERE id="+sid;

                    // Any exception from the update is swallowed, and notListesi below still
                    // reloads whatever the database holds.
                    MySqlDataReader mdr = db.query(sql);
                    mdr.Close();
                } catch {

                }
                sid = siparisDetayListesi.Rows[siparisDetayListesi.CurrentRow.Index].Cells[0].Value.ToString();
                // Reloads the notes grid and notlar from the database for the current row.
                notListesi(sid); // siparişin notlarını listele

            } else if (activeButton.CheckState == CheckState.Unchecked) {
                try {
                    List<string> liste = new List<string>();
                    // The new list is built from the grid rather than the database. The first row
                    // whose id matches is removed and the rest are joined: grid 3,7,9 with 7
                    // unchecked gives "3,9". If the grid is empty, nothing is written.
                    if (noteListesi.Rows.Count > 0) { // LİSTEDE KAYIT VARSA 
                        for (int i = 0; i < noteListesi.Rows.Count; i++) { // KAYITLAR ÜZERİNDEN TARA
                            if (noteListesi.Rows[i].Cells[0].Value.ToString() == activeButton.Tag.ToString()) { // NOT ID EŞLEŞİYORSA SİL
                                noteListesi.Rows.RemoveAt(i);
                                break;
                            }
                        }

                        for (int i = 0; i < noteListesi.Rows.Count; i++) { // LİSTENİN KALANINI OLUŞTUR
                            liste.Add(noteListesi.Rows[i].Cells[0].Value.ToString());
                        }

                        // Joining an empty list gives an empty string, which notListesi treats as
                        // no notes.
                        string semi_list = string.Join(",", liste);

                        String sql = "UPDATE fis_detay set fis_notid='"+MySqlHelper.EscapeString(semi_list)+"' WHERE id="+sid;
                        MySqlDataReader mdr = db.query(sql);
                        mdr.Close();
                    }
                } catch(Exception error) {
                    // Putting the message into txtFisno raises txtFisno_TextChanged, which clears
                    // the list or runs a search depending on the text length.
                    txtFisno.Text = error.Message;
                }
                // Reloads notes for the item from the last cell click, then re-syncs the
                // checkboxes to the reloaded notlar.
                notListesi(seciliFisID);
                seciliNotlar();
            }
        }

        /// <summary>
        /// Radio buttons in the same parent exclude each other, so only one order button appears
        /// pressed at a time.
        /// </summary>
        private RadioButton productButton(String text, String id, int x, int y) {
            RadioButton newButton = new RadioButton();
            newButton.Appearance = Appearance.Button;
            newButton.Location = new Point(x, y);
            newButton.Text = text;
            newButton.Tag = id;
            newButton.Size = new Size(107, 30);
            newButton.Font = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            newButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            newButton.Click += new System.EventHandler(productButtons_Click);

            return newButton;
        }

        /// <summary>
        /// Not Ekle stays disabled until an item row is clicked, which sets seciliFisID and enables
        /// it.
        /// </summary>
        private void productButtons_Click(object sender, EventArgs e) {
            RadioButton activeButton = (RadioButton)sender;
            urunListesi(activeButton.Tag.ToString()); // ürünleri listele
            selectedButton = activeButton.Text;
            btnNotEkle.Enabled = false;
        }

        /// <summary>
        /// Loads items of the order whose fis_durum is below 10 or equals 44, joined to price for
        /// the product name. It numbers rows from 1, colours each row, counts items with status 2,
        /// then writes the order status from that count.
        /// </summary>
        private void urunListesi(String siparisid) {
            DataGridView dg = siparisDetayListesi;
            seciliSiparisID = siparisid;

            dg.Rows.Clear();
            String sql = "SELECT fis_detay.id, fis_siparisid, price.price_name, fis_enboy, fis_olcu, fis_bfiyat, fis_notid, fis_durum, fis_yikamasay FROM fis_detay, price WHERE price.id=fis_detay.fis_uruntip AND (fis_durum<10 OR fis_durum=44) AND fis_siparisid=" + seciliSiparisID;
            MySqlDataReader mdr = db.query(sql);
            int rn = 0; int i = 1; int completed = 0;
            while (mdr.Read()) {
                // Rows.Add returns the index of the new row, and the cells are filled by column
                // name.
                rn = dg.Rows.Add();
                dg.Rows[rn].Cells["fisid"].Value = mdr[0].ToString();
                dg.Rows[rn].Cells["no"].Value = i.ToString();
                dg.Rows[rn].Cells["urun"].Value = mdr["price_name"].ToString();
                dg.Rows[rn].Cells["enboy"].Value = mdr["fis_enboy"].ToString();
                dg.Rows[rn].Cells["birim"].Value = mdr["fis_olcu"].ToString();
                dg.Rows[rn].Cells["fis_durum"].Value = mdr["fis_durum"].ToString();
                // The (int) unboxing cast works only if the reader returns fis_yikamasay as Int32.
                colorChange(mdr["fis_durum"].ToString(), rn, (int)mdr["fis_yikamasay"]);

                if (mdr["fis_durum"].ToString() == "2") { // TÜM ÜRÜN PAKETLEME SEÇİLİ 
                    completed++;
                }
                i++;
            }

            siparisDetayListesi.ClearSelection();
            mdr.Close();

            // EĞER TÜM ÜRÜNLERİN FİŞ DURUMU 2 İSE SİPARİŞ DURUM=100, DEĞİLSE 5 OLUR
            String sqlc = String.Empty;
            // Since completed counts a subset of the rows, it can't exceed Rows.Count, so the else
            // branch always writes 5. Three items with two packed give 5, and three packed give
            // 100. An order with no matching items gives 0 == 0, so it is set to 100.
            if (completed == dg.Rows.Count) {
                sqlc = "UPDATE siparis SET siparis_durum=100 WHERE id=" + siparisid;
                mdr = db.query(sqlc);
                mdr.Close();
            } else {
                if (completed < dg.Rows.Count) {
                    sqlc = "UPDATE siparis SET siparis_durum=5 WHERE id=" + siparisid;
                    mdr = db.query(sqlc);
                    mdr.Close();
                }
            }
        }

        /// <summary>
        /// Colours every cell of row rn by status: status 2 is green, status 1 with more than one
        /// wash is red, and anything else gets default colours.
        /// </summary>
        private void colorChange(String durum, int rn, int yikamasay) {
            DataGridView dg = siparisDetayListesi;

            if (durum == "2") {
                for (int i = 0; i < dg.Rows[rn].Cells.Count; i++) { // her bir kolonu tarayarak renk atıyoruz
                    dg.Rows[rn].Cells[i].Style.BackColor = Color.PaleGreen;
                    dg.Rows[rn].Cells[i].Style.ForeColor = Color.Black;
                    dg.Rows[rn].Cells[i].Style.SelectionBackColor = Color.Green;
                    dg.Rows[rn].Cells[i].Style.SelectionForeColor = Color.White;
                }
            } else if (durum == "1" && yikamasay > 1) {
                for (int i = 0; i < dg.Rows[rn].Cells.Count; i++) { // her bir kolonu tarayarak renk atıyoruz
                    dg.Rows[rn].Cells[i].Style.BackColor = Color.Tomato;
                    dg.Rows[rn].Cells[i].Style.ForeColor = Color.Black;
                    dg.Rows[rn].Cells[i].Style.SelectionBackColor = Color.Firebrick;
                    dg.Rows[rn].Cells[i].Style.SelectionForeColor = Color.White;
                }
            } else { // normale döndür
                for (int i = 0; i < dg.Rows[rn].Cells.Count; i++) { // her bir kolonu tarayarak renk atıyoruz
                    dg.Rows[rn].Cells[i].Style.BackColor = SystemColors.Window;
                    dg.Rows[rn].Cells[i].Style.ForeColor = Color.Black;
                    dg.Rows[rn].Cells[i].Style.SelectionForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// Any status other than 2 becomes 2, and 2 becomes 1. Reloading the items recomputes the
        /// order status, and rebuilding the buttons then reselecting by the saved fiş no keeps the
        /// same order highlighted.
        /// </summary>
        private void siparisDetayListesi_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            try {
                String sid = siparisDetayListesi.Rows[siparisDetayListesi.CurrentRow.Index].Cells[0].Value.ToString();
                String sql = "UPDATE fis_detay set fis_durum=if(fis_durum=2,1,2) where id=" + sid;

                MySqlDataReader mdr = db.query(sql);
                mdr.Close();

                urunListesi(seciliSiparisID);
                siparisleriYukle();
                siparisListesindeBul(selectedButton);
            } catch (Exception error) {
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Exceptions are ignored, for example when CurrentRow is null.
        /// </summary>
        private void siparisDetayListesi_CellClick(object sender, DataGridViewCellEventArgs e) {
            try {
                String sid = siparisDetayListesi.Rows[siparisDetayListesi.CurrentRow.Index].Cells[0].Value.ToString();
                seciliFisID = sid;      // bu kodun eklenmesinin sebebi, ekranda seçili olmadan önceki siparişe not girilemesin
                notListesi(seciliFisID);// listedeki notları göster
                btnNotEkle.Enabled = true; // not ekle butonunu etkinleştir
                seciliNotlar(); // Seçili notları işaretle
            } catch {
                // ignored
            }

        }

        /// <summary>
        /// The local notlar shadows the field and is copied to it only when the item row exists. If
        /// no row is found, the grid is cleared but the field keeps the previous ids.
        /// </summary>
        private void notListesi(string fisid) {
            String query = "SELECT id, fis_notid from fis_detay WHERE id=" + fisid; // NOT ID'leri al
            MySqlDataReader mdr = db.query(query);

            String[] notlar = new String[] { };
            noteListesi.Rows.Clear();
            if (mdr.HasRows) { // KAYIT VARSA
                mdr.Read();
                if (mdr["fis_notid"].ToString() != "") { // EĞER KAYITLI NOT VARSA
                    notlar = mdr["fis_notid"].ToString().Split(',');
                }
                this.notlar = notlar;
            }
            mdr.Close();

            if (notlar.Length > 0) {
                int rn;
                for (int i = 0; i < notlar.Length; i++) {
                    rn = noteListesi.Rows.Add();
                    noteListesi.Rows[rn].Cells["notid"].Value = notlar[i];
                    // Each comma-separated piece must parse as an integer. For example, "3,9"
                    // gives two rows. When getNote returns null, the text cell is left empty.
                    noteListesi.Rows[rn].Cells["note_text"].Value = getNote(Convert.ToInt32(notlar[i])); // Not id ile not metnini çağır
                }
            }
        }

        // eğer yeni not ekle butonu tıklanırsa .. burası çalışacak
        private void showNotListGrid(object sender, EventArgs e) {
            // The button caption itself is the mode switch. Tag follows it so that seciliNotlar
            // only acts in note mode.
            if (btnNotEkle.Text == "Yeni Not Ekle") {
                noteButtons(); // show notes grid
                btnNotEkle.Text = "Siparişlere Dön";
                buttonPanel.Tag = "not";
            } else {
                siparisleriYukle();
                btnNotEkle.Text = "Yeni Not Ekle"; // back siparis grid
                buttonPanel.Tag = "siparis";
            }
            seciliNotlar();
        }

        /*
         * Not id verilerek ilgili not kaydının textini döndüren metot
         */
        private string getNote(int id) {
            // Returns null for an id of zero or below, or when no note row matches.
            String noteText = null;
            if (id > 0) {
                MySqlDataReader mdr = db.query("SELECT note_text from note where id=" + id);
                if (mdr.HasRows) {
                    mdr.Read();
                    noteText = mdr[0].ToString();
                }
                mdr.Close();
            }
            return noteText;
        }

        // tarihi boşluk ve . işaretine göre ayırıp yıl, ay, gün sırasıyla integer dizi olarak döndürür
        public int[] tarihBol(string tarih) {
            // Picker text in "dd.MM.yyyy dddd" form loses the weekday after the first space, then
            // splits on dots into {year, month, day}.
            if (tarih.Contains(" ")) {
                tarih = tarih.Split(' ')[0];
            }

            string[] tarihParcalari = tarih.Split('.');
            return new int[] { Convert.ToInt32(tarihParcalari[2]), Convert.ToInt32(tarihParcalari[1]), Convert.ToInt32(tarihParcalari[0]) };
        }

        // Tarihi 1 gün artıran method
        private void btnTeslimSonraki_Click(object sender, EventArgs e) {
            // Rebuilding the date from the parsed text drops the time part. Setting Value raises
            // dateTeslim_ValueChanged, which reloads the order buttons before the searched fiş is
            // reselected, if it exists on the new date.
            var tarih = tarihBol(dateTeslim.Text);
            DateTime date = new DateTime(tarih[0], tarih[1], tarih[2]);
            dateTeslim.Value = date.AddDays(1);
            siparisListesindeBul(txtFisno.Text);
        }

        // Tarihi 1 gün eksilten method
        private void btnTeslimOnceki_Click(object sender, EventArgs e) {
            var tarih = tarihBol(dateTeslim.Text);
            DateTime date = new DateTime(tarih[0], tarih[1], tarih[2]);
            dateTeslim.Value = date.AddDays(-1);
            siparisListesindeBul(txtFisno.Text);
        }

        // aktif tarih değiştiğinde
        private void dateTeslim_ValueChanged(object sender, EventArgs e) {
            // Items are cleared only when no fiş search is active. DateTime.Parse throws while
            // lblTarih is empty or still holds its initial text, and the empty catch then skips
            // the colouring.
            siparisleriYukle();

            if (txtFisno.Text == "") {
                siparisDetayListesi.Rows.Clear();
            }

            // tarihi genele göre güncelle
            try {
                if (dateTeslim.Value.ToLongDateString() != DateTime.Parse(lblTarih.Text).ToLongDateString()) { // tarih inputta seçili olan tarihten farklı ise
                    lblTarih.ForeColor = Color.White;
                    lblTarih.BackColor = Color.Red;
                } else {
                    lblTarih.ForeColor = SystemColors.ControlText;
                    lblTarih.BackColor = Color.White;
                }
            } catch { }
        }

        private void txtFisno_TextChanged(object sender, EventArgs e) {
            // Searches only from five characters on. Typing "1234" clears the list and hides the
            // date label, while "12345" runs the query. The first matching order is used, its
            // items are loaded whatever date is picked, and the label turns red when the picker
            // shows a different date.
            if (txtFisno.Text.Length >= 5) {
                String query
                = "SELECT id, siparis_teslim FROM siparis where siparis_fisno='" + MySqlHelper.EscapeString(txtFisno.Text) + "'";
                MySqlDataReader mdr = db.query(query);
                var tarih = "01.01.1901";
                bool hasRows = false;
                string siparisID = string.Empty;
                if (mdr.HasRows) { // aranan fiş no'ya karşılık gelen kayıt bulunmuş ise
                    mdr.Read();
                    siparisID = mdr[0].ToString();
                    tarih = mdr[1].ToString(); 
                    hasRows = true;
                }
                mdr.Close();

                // satırlar geldi ise burası çalışır
                if (hasRows) {
                    urunListesi(siparisID);

                    lblTarih.Text = DateTime.Parse(tarih).ToLongDateString();

                    label2.Visible = true;
                    lblTarih.Visible = true;

                    siparisListesindeBul(txtFisno.Text);

                    if (dateTeslim.Value.ToLongDateString() != DateTime.Parse(tarih).ToLongDateString()) { // tarih inputta seçili olan tarihten farklı ise
                        lblTarih.ForeColor = Color.White;
                        lblTarih.BackColor = Color.Red;
                    } else {
                        lblTarih.ForeColor = SystemColors.ControlText;
                        lblTarih.BackColor = Color.White;
                    }
                }
            } else {
                siparisDetayListesi.Rows.Clear();
                lblTarih.Text = "";
                label2.Visible = false;
                lblTarih.Visible = false;
            }
        }

        /// <summary>
        /// Setting CheckState from code doesn't raise Click, so syncing the buttons doesn't trigger
        /// noteButtons_Click again. In order mode this does nothing.
        /// </summary>
        private void seciliNotlar() {
            // Seçimli notları işaretle
            if (buttonPanel.Tag.ToString() == "not") {
                foreach (CheckBox button in buttonPanel.Controls.OfType<CheckBox>()) {
                    if (notlar.Contains(button.Tag.ToString())) {
                        button.CheckState = CheckState.Checked;
                    } else {
                        button.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        /// <summary>
        /// Gives focus to the first order button whose text equals fisno. If no button matches,
        /// nothing happens.
        /// </summary>
        private void siparisListesindeBul(String fisno) {
            // sipariş butonları içinde verilen fiş no'yu ara ve seç
            foreach (RadioButton tableSiparis in buttonPanel.Controls.OfType<RadioButton>()) {
                if (tableSiparis.Text == fisno) {
                    tableSiparis.Select();
                    break;
                }
            }
        }

        /// <summary>
        /// BeginInvoke defers SelectAll until the queued input, including a focusing mouse click,
        /// has been processed, so the whole text ends up selected.
        /// </summary>
        private void txtFisno_Enter(object sender, EventArgs e) {
            this.BeginInvoke((MethodInvoker) delegate {
                txtFisno.SelectAll();
            });
        }

        /// <summary>
        /// Adds one to the item's wash count and reloads the list, so a status 1 item going from 1
        /// to 2 washes turns red.
        /// </summary>
        private void btnYikamayaGonder_Click(object sender, EventArgs e) {
            if (siparisDetayListesi.CurrentRow == null) return; // listede ürün yoksa
            String sid = siparisDetayListesi.Rows[siparisDetayListesi.CurrentRow.Index].Cells[0].Value.ToString();
            String sql = "UPDATE fis_detay SET fis_yikamasay=(fis_yikamasay+1) WHERE id="+sid;
            MySqlDataReader mdr = db.query(sql);
            mdr.Close();
            urunListesi(seciliSiparisID);
        }
    }


}
