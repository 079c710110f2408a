/*
 * Integration tests for the packing screen. Each test empties the siparis, fis_detay, price and
 * note tables and inserts its own rows through parameterised helpers. It then opens a real
 * paketlemeForm, drives its controls by name and checks both the screen and the database. Tests
 * share these tables, so parallel runs are turned off for the assembly. Grid clicks are sent by
 * calling the form's private handlers through reflection.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelveVia {
    // Paketleme ekranını programın kendisi gibi açar, kontrollerini kullanıcı gibi kullanır
    public class PaketlemeTests : IDisposable {
        private database db = new database();
        /// <summary>
        /// Set only by ac, so Dispose must allow it to be null.
        /// </summary>
        private paketlemeForm form;

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with these four tables
        /// empty.
        /// </summary>
        public PaketlemeTests() {
            foreach (string tablo in new[] { "siparis", "fis_detay", "price", "note" })
                db.command("TRUNCATE " + tablo);
        }

        public void Dispose() {
            if (form != null) form.Dispose();
        }

        // testin kendi verisi: değerler parametre olarak
        private MySqlCommand komut(string sql, params object[] degerler) {
            // Values bind to @p0, @p1 and so on in argument order. For example, komut(sql, 5, "x")
            // binds @p0=5 and @p1="x".
            MySqlCommand cmd = new MySqlCommand(sql, db.connect);
            for (int i = 0; i < degerler.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, degerler[i]);
            // The connection is opened only if needed, so later helper calls reuse it.
            if (db.connect.State != ConnectionState.Open)
                db.connect.Open();
            return cmd;
        }

        private long ekle(string sql, params object[] degerler) {
            MySqlCommand cmd = komut(sql, degerler);
            cmd.ExecuteNonQuery();
            // This is the auto-increment id of an INSERT. Callers running UPDATE ignore it.
            return cmd.LastInsertedId;
        }

        private string deger(string sql, params object[] degerler) {
            // Numbers come back as text, so assertions compare strings such as "100".
            return komut(sql, degerler).ExecuteScalar().ToString();
        }

        private long siparis(string fisno, int durum, int yh, string teslim) {
            return ekle("INSERT INTO siparis (siparis_fisno, siparis_durum, siparis_yh, siparis_teslim) VALUES (@p0, @p1, @p2, @p3)", fisno, durum, yh, teslim);
        }

        private long urun(long siparisid, string ad, int durum, int yikamasay) {
            // Each product gets its own price row, and that row's id is stored as fis_uruntip. The
            // tests expect the grid's urun column to show this name.
            long fiyat = ekle("INSERT INTO price (price_name) VALUES (@p0)", ad);
            return ekle("INSERT INTO fis_detay (fis_siparisid, fis_uruntip, fis_enboy, fis_olcu, fis_durum, fis_yikamasay) VALUES (@p0, @p1, '2x3', 'm2', @p2, @p3)", siparisid, fiyat, durum, yikamasay);
        }

        private long not(string metin, string grup) {
            // Only notes in group "Notlar" are expected as buttons in the note test.
            return ekle("INSERT INTO note (note_text, note_group, note_modul) VALUES (@p0, @p1, 'Sipariş Hesap')", metin, grup);
        }

        private void ac() {
            // Show together with DoEvents lets the form's load-time code fill the panels before
            // any assertion runs.
            form = new paketlemeForm();
            form.Show();
            Application.DoEvents();
        }

        private T bul<T>(string ad) where T : Control {
            // Searches child controls recursively by name and takes the first match. It throws if
            // there is none.
            return (T)form.Controls.Find(ad, true)[0];
        }

        private string[] butonlar() {
            // Returns the texts in panel order. These are order numbers in orders mode and note
            // texts in notes mode.
            return bul<Panel>("buttonPanel").Controls.Cast<Control>().Select(b => b.Text).ToArray();
        }

        private void siparisAc(string fisno) {
            bul<Panel>("buttonPanel").Controls.OfType<RadioButton>().First(b => b.Text == fisno).PerformClick();
        }

        // 10001 siparişini tek ürünüyle (fis_durum=1) açar, ürünün fis_detay id'sini döndürür
        private long tekUrunluSiparisAc(int yikamasay) {
            // The tests expect the screen to open on 2014-08-29, so this order is listed at once.
            long fis = urun(siparis("10001", 5, 0, "2014-08-29"), "Halı", 1, yikamasay);
            ac();
            siparisAc("10001");
            return fis;
        }

        // kullanıcının hücreye tıklaması: satırı seç ve formun kendi olay metodunu çağır
        private void satiraTikla(int satir, string olay) {
            DataGridView dg = bul<DataGridView>("siparisDetayListesi");
            // Setting CurrentCell selects the row, as a user click would, before the handler runs.
            dg.CurrentCell = dg.Rows[satir].Cells["urun"];
            // The handlers are private, so they are found by name and invoked with the grid as
            // sender and column 2 of the given row.
            typeof(paketlemeForm).GetMethod(olay, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { dg, new DataGridViewCellEventArgs(2, satir) });
        }

        private void notaBas(string not) {
            CheckBox buton = bul<Panel>("buttonPanel").Controls.OfType<CheckBox>().First(b => b.Text == not);
            // OnClick is protected. Unlike setting Checked, it toggles the box and raises Click,
            // as a real click does.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(buton, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Baslangic_secili_tarihin_siparislerini_gosterir() {
            siparis("10001", 5, 0, "2014-08-29");
            ac();
            Assert.Equal("Paketleme Ekranı", form.Text);
            Assert.Equal(new[] { "10001" }, butonlar());
        }

        [Fact]
        public void Tarihin_siparisleri_fis_no_sirasiyla_besli_siralanir_ve_gunler_ileri_geri_gider() {
            // The numbers are inserted out of order to show that the panel sorts by receipt
            // number.
            foreach (string fisno in new[] { "10006", "10002", "10005", "10001", "10004", "10003" })
                siparis(fisno, 5, 0, "2014-08-29");
            // These three orders stay off the list: status 3, yh 1, and the next day. Only 20003
            // appears, and only after moving forward a day.
            siparis("20001", 3, 0, "2014-08-29");
            siparis("20002", 5, 1, "2014-08-29");
            siparis("20003", 5, 0, "2014-08-30");
            ac();
            Assert.Equal(new[] { "10001", "10002", "10003", "10004", "10005", "10006" }, butonlar());
            // The sixth button starts a second row at (12, 36), which is the five-per-row layout.
            Assert.Equal(new Point(12, 36), bul<Panel>("buttonPanel").Controls[5].Location);

            bul<Button>("btnTeslimSonraki").PerformClick();
            Assert.Equal(new DateTime(2014, 8, 30), bul<DateTimePicker>("dateTeslim").Value);
            Assert.Equal(new[] { "20003" }, butonlar());

            bul<Button>("btnTeslimOnceki").PerformClick();
            Assert.Equal(new DateTime(2014, 8, 29), bul<DateTimePicker>("dateTeslim").Value);
            Assert.Equal(6, butonlar().Length);
        }

        [Fact]
        public void Fis_no_ile_arama_urunleri_ve_farkli_teslim_tarihini_gosterir() {
            long id = siparis("30001", 5, 0, "2014-08-30");
            urun(id, "Halı", 1, 0);
            ac();
            TextBox fisno = bul<TextBox>("txtFisno");
            Label tarih = bul<Label>("lblTarih");

            // The search is expected to run as soon as Text changes, with no button press.
            fisno.Text = "30001";
            Assert.Equal("Halı", bul<DataGridView>("siparisDetayListesi").Rows[0].Cells["urun"].Value);
            Assert.True(tarih.Visible);
            Assert.Equal(new DateTime(2014, 8, 30).ToLongDateString(), tarih.Text);
            // Red marks a delivery date that differs from the selected day. Selecting 2014-08-30
            // turns the label white.
            Assert.Equal(Color.Red, tarih.BackColor);

            bul<DateTimePicker>("dateTeslim").Value = new DateTime(2014, 8, 30);
            Assert.Equal(Color.White, tarih.BackColor);

            // A four-character number finds nothing, so the grid empties and the date label hides.
            fisno.Text = "3000";
            Assert.Empty(bul<DataGridView>("siparisDetayListesi").Rows);
            Assert.False(tarih.Visible);
        }

        [Fact]
        public void Siparis_acilinca_urunler_listelenir_ve_hepsi_paketliyse_durum_100_olur() {
            long id = siparis("10001", 5, 0, "2014-08-29");
            urun(id, "Halı", 2, 0);
            long perde = urun(id, "Perde", 44, 0);
            urun(id, "Kilim", 10, 0);
            ac();

            siparisAc("10001");
            DataGridView dg = bul<DataGridView>("siparisDetayListesi");
            // Kilim (fis_durum 10) is not listed. The order stays at 5 while Perde (44) is not
            // packed.
            Assert.Equal(new[] { "Halı", "Perde" }, dg.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["urun"].Value).ToArray());
            Assert.Equal("5", deger("SELECT siparis_durum FROM siparis WHERE id=@p0", id));

            // With Halı and Perde both at 2, reopening the order sets siparis_durum to 100, even
            // though Kilim is still 10.
            ekle("UPDATE fis_detay SET fis_durum=2 WHERE id=@p0", perde);
            siparisAc("10001");
            Assert.Equal("100", deger("SELECT siparis_durum FROM siparis WHERE id=@p0", id));
        }

        [Fact]
        public void Satir_renkleri_paketlenmis_yesil_cok_yikanmis_kirmizi() {
            long id = siparis("10001", 5, 0, "2014-08-29");
            urun(id, "Paketli", 2, 0);
            urun(id, "Cok yikanmis", 1, 2);
            urun(id, "Bir kez yikanmis", 1, 1);
            ac();

            siparisAc("10001");
            DataGridView dg = bul<DataGridView>("siparisDetayListesi");
            // Packed (2) shows as PaleGreen and washed twice as Tomato. Washed once keeps the
            // default window colour.
            Assert.Equal(Color.PaleGreen, dg.Rows[0].Cells["urun"].Style.BackColor);
            Assert.Equal(Color.Tomato, dg.Rows[1].Cells["urun"].Style.BackColor);
            Assert.Equal(SystemColors.Window, dg.Rows[2].Cells["urun"].Style.BackColor);
        }

        [Fact]
        public void Cift_tiklama_paketlemeyi_degistirir_ve_biten_siparis_listeden_cikar() {
            // Double-click toggles fis_durum between 1 and 2. Packing the only product removes the
            // order from the list, and unpacking brings it back.
            long fis = tekUrunluSiparisAc(0);

            satiraTikla(0, "siparisDetayListesi_CellDoubleClick");
            Assert.Equal("2", deger("SELECT fis_durum FROM fis_detay WHERE id=@p0", fis));
            Assert.Empty(butonlar());

            satiraTikla(0, "siparisDetayListesi_CellDoubleClick");
            Assert.Equal("1", deger("SELECT fis_durum FROM fis_detay WHERE id=@p0", fis));
            Assert.Equal(new[] { "10001" }, butonlar());
        }

        [Fact]
        public void Yikamaya_gonder_yikama_sayisini_bir_artirir() {
            long fis = tekUrunluSiparisAc(1);

            bul<DataGridView>("siparisDetayListesi").CurrentCell = bul<DataGridView>("siparisDetayListesi").Rows[0].Cells["urun"];
            bul<Button>("btnYikamayaGonder").PerformClick();
            // Washing raises fis_yikamasay from 1 to 2, which turns the row Tomato.
            Assert.Equal("2", deger("SELECT fis_yikamasay FROM fis_detay WHERE id=@p0", fis));
            Assert.Equal(Color.Tomato, bul<DataGridView>("siparisDetayListesi").Rows[0].Cells["urun"].Style.BackColor);

            // liste boşken (kısa fiş no) butona basmak hiçbir şeyi değiştirmez
            bul<TextBox>("txtFisno").Text = "1";
            bul<Button>("btnYikamayaGonder").PerformClick();
            Assert.Equal("2", deger("SELECT fis_yikamasay FROM fis_detay WHERE id=@p0", fis));
        }

        [Fact]
        public void Notlar_eklenir_yalniz_birakilan_silinir_ve_siparislere_donulur() {
            // Two notes are in "Notlar" and one is in "Diğer", so only the first two become
            // buttons.
            long leke = not("Leke", "Notlar");
            long yirtik = not("Yırtık", "Notlar");
            not("Başka", "Diğer");
            long fis = tekUrunluSiparisAc(0);
            // A single click on a product row enables the add-note button.
            satiraTikla(0, "siparisDetayListesi_CellClick");
            Button notEkle = bul<Button>("btnNotEkle");
            Assert.True(notEkle.Enabled);

            notEkle.PerformClick();
            Assert.Equal(new[] { "Leke", "Yırtık" }, butonlar());
            Assert.Equal("Siparişlere Dön", notEkle.Text);

            notaBas("Leke");
            notaBas("Yırtık");
            // Checked notes are stored as comma-separated ids in click order. For example, ids 1
            // and 2 give "1,2".
            Assert.Equal(leke + "," + yirtik, deger("SELECT fis_notid FROM fis_detay WHERE id=@p0", fis));
            Assert.Equal("Yırtık", bul<DataGridView>("noteListesi").Rows[1].Cells["note_text"].Value);

            // Unchecking Leke removes only its id and leaves Yırtık's.
            notaBas("Leke");
            Assert.Equal(yirtik.ToString(), deger("SELECT fis_notid FROM fis_detay WHERE id=@p0", fis));

            notEkle.PerformClick();
            Assert.Equal(new[] { "10001" }, butonlar());
            // Reopening notes restores the boxes from fis_notid: Leke is off and Yırtık is on.
            notEkle.PerformClick();
            Assert.Equal(new[] { false, true }, bul<Panel>("buttonPanel").Controls.OfType<CheckBox>().Select(b => b.Checked).ToArray());

            // notlar açıkken fiş no ile arama
            bul<TextBox>("txtFisno").Text = "10001";
            // The search still fills the product grid while the panel shows notes.
            Assert.Equal("Halı", bul<DataGridView>("siparisDetayListesi").Rows[0].Cells["urun"].Value);

            // liste boşken (kısa fiş no) nota basmak kaydetmez, düğme geri alınır
            bul<TextBox>("txtFisno").Text = "1";
            notaBas("Leke");
            Assert.Equal(yirtik.ToString(), deger("SELECT fis_notid FROM fis_detay WHERE id=@p0", fis));
            Assert.False(bul<Panel>("buttonPanel").Controls.OfType<CheckBox>().First().Checked);
        }

        [Fact]
        public void Veritabani_yardimcilari_yazar_okur_ve_combo_doldurur() {
            // query returns an open reader, which must be closed before the connection runs
            // another command.
            db.insert("INSERT INTO price (id, price_name) VALUES (7, 'Halı')");
            db.command("UPDATE price SET price_name='Kilim' WHERE id=7");
            MySqlDataReader mdr = db.query("SELECT price_name FROM price WHERE id=7");
            Assert.True(mdr.Read());
            Assert.Equal("Kilim", mdr[0]);
            mdr.Close();

            ComboBox combo = new ComboBox();
            combo.Items.Add("eski");
            // The array gives the table, the columns and a trailing clause. The test expects old
            // items to be cleared, "Seçiniz" to come first, values to hold the id as text, and
            // index 0 to be selected.
            db.getComboData(combo, new[] { "price", "id,price_name", "ORDER BY id" }, true);
            Assert.Equal(new[] { "Seçiniz", "Kilim" }, combo.Items.Cast<ComboboxItem>().Select(i => i.Text).ToArray());
            Assert.Equal("7", ((ComboboxItem)combo.Items[1]).Value);
            Assert.Equal(0, combo.SelectedIndex);

            // okuma hatasından sonra bağlantı kullanılabilir kalır; hata mesajlarını zamanlayıcı kapatır
            Timer kapat = new Timer { Interval = 300 };
            // ToArray copies the list first, because closing forms changes Application.OpenForms.
            kapat.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.Close(); };
            kapat.Start();
            // Compared with the earlier call, the columns have a space after the comma and the
            // clause is empty. The next query then checks that the connection still works.
            db.getComboData(combo, new[] { "price", "id, price_name", "" }, true);
            mdr = db.query("SELECT price_name FROM price WHERE id=7");
            kapat.Dispose();
            Assert.NotNull(mdr);
            mdr.Close();
        }

        [Fact]
        public void Tarih_ve_gun_cevirileri() {
            // The long Turkish date text becomes yyyy-MM-dd. tarihBol splits the same text into
            // year, month and day numbers.
            Assert.Equal("2014-08-29", db.getSQLDate("29.08.2014 Cuma"));
            Assert.Equal("Perşembe", db.trDays("Thursday"));
            ac();
            Assert.Equal(new[] { 2014, 8, 29 }, form.tarihBol("29.08.2014 Cuma"));
        }

        [Fact]
        public void Ini_anahtari_yalniz_kendi_bolumunden_okunur() {
            string dosya = Path.GetTempFileName();
            // The host key appears first under [diger], so getting "dogru" proves that only the
            // asked section is matched and that spaces are trimmed.
            File.WriteAllText(dosya, "[diger]\nhost=yanlis\n[database]\n host = dogru \n");
            iniDosya ini = new iniDosya(dosya);
            Assert.Equal("dogru", ini.oku("database", "host"));
            // A missing key gives an empty string, not an exception.
            Assert.Equal("", ini.oku("database", "name"));
            File.Delete(dosya);
        }
    }
}
