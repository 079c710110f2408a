/*
 * Loads MySQL connection settings from config.ini in the working directory and opens one shared
 * connection, which the query, command and insert methods use to run raw SQL text. Each of these
 * calls reopens the connection if it is not open. Afterwards, command closes it, while query and
 * insert leave it open. getComboData builds a SELECT from parts the caller supplies, fills a
 * ComboBox with ComboboxItem entries and closes its reader. Two helpers map English weekday names
 * to Turkish and reorder day.month.year date strings into year-month-day form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace SelveVia
{
    class database
    {
        /// <summary>
        /// The one connection that every method shares; the constructor opens it and later calls
        /// reopen it on demand.
        /// </summary>
        public MySqlConnection connect = new MySqlConnection();
        public database()
        {
            try
            {
                string ayarlarDosya = System.Environment.CurrentDirectory + "\\config.ini";
                iniDosya ini = new iniDosya(ayarlarDosya);

                string host = ini.oku("database", "host");
                string name = ini.oku("database", "name");
                string user = ini.oku("database", "user");
                string pass = ini.oku("database", "pass");

                // Convert Zero Datetime makes the reader return all-zero MySQL dates as
                // DateTime.MinValue instead of raising an error.
                connect.ConnectionString = "Server=" + host + ";Database=" + name + ";Uid=" + user + ";Pwd=" + pass + ";Allow Zero Datetime=True;Convert Zero Datetime=True";
                try
                {
                    connect.Open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Veri tabanı bağlantı hatası oluştu. Lütfen ayarları kontrol ediniz.\nOrjinal Mesaj: " + ex.Message);
                    // The user sees the driver message and the application is asked to exit, but
                    // the constructor still returns normally.
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("1: " + ex.Message);
            }
        }

        public MySqlDataReader query(string queryText)
        {
            // On any failure, the error and the SQL text are shown and null is returned, so
            // callers must check for null before reading.
            MySqlDataReader results = null;
            MySqlCommand command = new MySqlCommand();

            try
            {
                if (connect.State != System.Data.ConnectionState.Open)
                    connect.Open();

                command.Connection = connect;
                command.CommandText = queryText;
                results = command.ExecuteReader();
            }
            catch (Exception e)
            {
                MessageBox.Show("2: " + e.Message + "\n" + queryText);
            }
            return results;
        }

        public MySqlCommand command(string query)
        {
            MySqlCommand oCmd = connect.CreateCommand();
            oCmd.CommandText = query;
            if (connect.State != System.Data.ConnectionState.Open)
                connect.Open();

            oCmd.ExecuteNonQuery();
            // After each non-query, the shared connection is closed; the next call reopens it
            // through the state check.
            connect.Close();

            return oCmd;
        }

        public MySqlCommand insert(string insertText)
        {
            MySqlCommand oCmd = connect.CreateCommand();
            oCmd.CommandText = insertText;
            if (connect.State != System.Data.ConnectionState.Open)
                connect.Open();
            // Unlike command, this leaves the connection open.
            oCmd.ExecuteNonQuery();
            
            return oCmd;
        }

        /// <summary>
        /// data holds the table name, a "valueColumn,textColumn" list and a trailing clause. For
        /// example, {"cities","id,name","ORDER BY name"} gives SELECT id,name FROM cities ORDER BY
        /// name. With clear false, the new items are appended to the existing ones.
        /// </summary>
        public void getComboData(ComboBox combo, string[] data, bool clear)
        {
            string table = data[0];
            string[] values_arr = data[1].Split(',');
            string where = data[2];
            if (clear) combo.Items.Clear();
            string sqlText = "SELECT " + data[1] + " FROM " + table + " " + where;

            MySqlDataReader result = null;
            try
            {
                result = query(sqlText);

                // A placeholder with Value "0" is added first and then selected at the end.
                // FindStringExact picks the first match, so with clear false an earlier
                // placeholder wins.
                ComboboxItem item = new ComboboxItem();
                item.Value = "0";
                item.Text = "Seçiniz";
                combo.Items.Add(item);

                // If query failed, result is null and Read throws into the catch, after the
                // placeholder has already been added.
                while (result.Read())
                {
                    item = new ComboboxItem();
                    item.Value = result[values_arr[0]].ToString();
                    item.Text = result[values_arr[1]].ToString();

                    combo.Items.Add(item);
                }

                combo.SelectedIndex = combo.FindStringExact("Seçiniz");
            }
            catch (Exception ex)
            {
                MessageBox.Show("database.getComboData: " + ex.Message);
            }
            finally
            {
                if (result != null) result.Close();
            }
        }

        public string trDays(string enDay)
        {
            Dictionary<string, string> tDay = new Dictionary<string, string>();
            tDay.Add("Sunday", "Pazar");
            tDay.Add("Monday", "Pazartesi");
            tDay.Add("Tuesday", "Salı");
            tDay.Add("Wednesday", "Çarşamba");
            tDay.Add("Thursday", "Perşembe");
            tDay.Add("Friday", "Cuma");
            tDay.Add("Saturday", "Cumartesi");

            // A name that is not among the seven keys throws KeyNotFoundException. The keys match
            // DayOfWeek.ToString() output.
            return tDay[enDay];
        }

        /// <summary>
        /// Expects "dd.MM.yyyy", optionally followed by a space and a time. For example,
        /// "05.03.2021 14:00" gives "2021-03-05". Fewer than three dot-separated parts throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string getSQLDate(string tarih)
        {
            string[] tarih_arr = tarih.Split(' ');
            string[] tarih_d = tarih_arr[0].Split('.');
            return tarih_d[2] + "-" + tarih_d[1] + "-" + tarih_d[0];
        }
    }

    public class ComboboxItem
    {
        private string m_Text;

        private object m_Value;

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// ComboBox displays ToString, so Text is what the user sees while Value carries the key.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
