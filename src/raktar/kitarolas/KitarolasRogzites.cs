/*
 * Lets a user record how much of one tour item is picked from a scanned storage location, and
 * correct earlier picked rows. Load fills two grids: the item's locations at the top and the rows
 * already picked at the bottom. A location barcode, from the scanner, typed with Enter, or chosen
 * from the top grid, fetches the location and the product on it. Enter in the quantity field then
 * runs the packaging question, the server check and the save, in that order. A successful save
 * closes the form, and the list form that opened it then reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using GalbeTro.raktar.attarolas.models;
using GalbeTro.raktar.kitarolas.models;
using Newtonsoft.Json.Linq;
using Symbol.Barcode2;

namespace GalbeTro.raktar.kitarolas
{
	/// <summary>
	/// Egy tura tetelenek kiszedese. Fent a cikk tobbi tarhelye (KITAROLAS_GET_MASIK_TARHELY), lent
	/// az eddig kiszedett sorai (GET_KITAROLAS_TETELEK). A beolvasott tarhely
	/// (KITAROLAS_GET_TERMEK_TARHELY) adja a tarhelyet es a szavatossagi datumokat, a termeket azon a
	/// tarhelyen a KITAROLAS_GET_TERMEK. A mennyiseg Enterre: gongyoleg kerdes, ellenorzes
	/// (KITAROLAS_SAVE_TERMEK_CHECK), mentes (KITAROLAS_SAVE_TERMEK). Javít: a kivalasztott kiszedett
	/// sor mennyisegenek javitasa (kitarolasSaveTermekFrissites), a valasz a frissitett sorokat adja.
	/// </summary>
	public class KitarolasRogzites : Form
	{
		/// <summary>
		/// Tour number, mode and pallet id are passed unchanged to every server call made here.
		/// </summary>
		private string turaSzam;
		private string kitarMode;
		private string raklapId;
		/// <summary>
		/// Barcode the list form opened this screen with. When a row was picked by hand it holds
		/// the article number instead; it is sent as the product code in tarhelyBeolvasas.
		/// </summary>
		private string vonalkod;
		private KitarolasTuraTetel tetel;
		/// <summary>
		/// tarhely and termek are set together and only after both lookups succeed, so mentes can
		/// check tarhely alone and then rely on termek.
		/// </summary>
		private AttarolasTarhely tarhely;
		private KitarolasTermek termek;
		/// <summary>
		/// Kept in the same order as the rows of tarhelyekListView, so a selected row index is also
		/// an index into this list.
		/// </summary>
		private List<TarhelyModel> tarhelyek = new List<TarhelyModel>();
		/// <summary>
		/// Kept in the same order as the rows of kiszedettListView; javitButton_Click relies on
		/// this.
		/// </summary>
		private List<JavitLista> kiszedettek = new List<JavitLista>();
		private Label nevLabel;
		private Label infoLabel;
		private ListView tarhelyekListView;
		private Label tarhelyLabel;
		private TextBox tarhelyTextBox;
		private Label mennyisegLabel;
		private TextBox mennyisegTextBox;
		private Label datumLabel;
		private ComboBox datumComboBox;
		private ListView kiszedettListView;
		private Button javitButton;
		private Button rogzitButton;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		internal KitarolasRogzites(string turaSzam, string kitarMode, string raklapId, KitarolasTuraTetel tetel, string vonalkod)
		{
			this.turaSzam = turaSzam;
			this.kitarMode = kitarMode;
			this.raklapId = raklapId;
			this.tetel = tetel;
			this.vonalkod = vonalkod;
			this.InitializeComponent();
			this.nevLabel.Text = tetel.nev;
			// These figures come from the list row and are replaced by the server's figures once a
			// location is read.
			this.infoLabel.Text = "Cikkszám: " + tetel.cikkszam + "   Kiszedendő: " + tetel.mennyiseg + "   Kiszedett: " + tetel.kiszedettMennyiseg;
		}

		private void KitarolasRogzites_Load(object sender, EventArgs e)
		{
			this.tarhelyekListView.Columns.Add("Tárhely", 150, HorizontalAlignment.Left);
			this.tarhelyekListView.Columns.Add("Mennyiség", 100, HorizontalAlignment.Left);
			this.tarhelyekListView.Columns.Add("Vonalkód", 200, HorizontalAlignment.Left);
			this.kiszedettListView.Columns.Add("Tárhely", 150, HorizontalAlignment.Left);
			this.kiszedettListView.Columns.Add("Szav. dátum", 150, HorizontalAlignment.Left);
			this.kiszedettListView.Columns.Add("Menny.", 100, HorizontalAlignment.Left);

			// A null result leaves the empty list in place, so the top grid stays empty and
			// double-click finds nothing to select.
			List<TarhelyModel> lista = Program.getPC().getKitarolasTarhelyek(this.tetel.cikkId, this.kitarMode);
			if (lista != null)
			{
				this.tarhelyek = lista;
				foreach (TarhelyModel t in this.tarhelyek)
				{
					ListViewItem item = new ListViewItem(t.sor + "-" + t.oszlop + "-" + t.szint);
					item.SubItems.Add(t.mennyiseg);
					item.SubItems.Add(t.tarhelyVonalkod);
					this.tarhelyekListView.Items.Add(item);
				}
			}
			this.kiszedettekBetoltese(Program.getPC().getKitarolasTetelek(this.tetel.cikkId, this.turaSzam, this.kitarMode));
			this.tarhelyTextBox.Focus();
		}

		/// <summary>
		/// Replaces both the list and the grid together, which keeps their indexes aligned; on null
		/// both stay as they were.
		/// </summary>
		private void kiszedettekBetoltese(List<JavitLista> lista)
		{
			if (lista == null)
				return;
			this.kiszedettek = lista;
			this.kiszedettListView.Items.Clear();
			foreach (JavitLista j in this.kiszedettek)
			{
				ListViewItem item = new ListViewItem(j.tarhely);
				item.SubItems.Add(j.szavatossagiNap);
				item.SubItems.Add(j.mennyiseg);
				this.kiszedettListView.Items.Add(item);
			}
		}

		/// <summary>
		/// A tarhely, majd a termek azon a tarhelyen; hibanal a korabbi tarhely sem marad meg.
		/// </summary>
		private void tarhelyBeolvasas(string tarhelyVk)
		{
			this.tarhely = null;
			this.termek = null;
			// The date list is cleared too, so dates from the previous location cannot be sent
			// with a new one.
			this.datumComboBox.Items.Clear();
			if (tarhelyVk.Length == 0)
			{
				MessageBox.Show("Adja meg a tárhely vonalkódját!");
				return;
			}
			// Returns before the product lookup when the location is not found, and leaves tarhely
			// null so a save is refused.
			AttarolasTarhely t = Program.getPC().kitarolasGetTermekTarhely(tarhelyVk, this.kitarMode);
			if (t == null)
				return;
			KitarolasTermek k = Program.getPC().kitarolasGetTermek(this.vonalkod, this.turaSzam, false, tarhelyVk, this.kitarMode, "");
			// An article number of "-1" counts as product not found, the same as null.
			if (k == null || k.cikkszam == "-1")
				return;
			this.tarhely = t;
			this.termek = k;
			this.tarhelyLabel.Text = "Tárhely: " + t.sor + "-" + t.oszlop + "-" + t.szint;
			this.mennyisegLabel.Text = "Menny. (" + k.mennyisegi_egyseg + "):";
			this.infoLabel.Text = "Cikkszám: " + k.cikkszam + "   Kiszedendő: " + k.mennyiseg + "   Kiszedett: " + k.kiszedettMennyiseg;
			if (t.datumok != null)
			{
				foreach (string d in t.datumok)
					this.datumComboBox.Items.Add(d);
			}
			// Preselects the first date. With no dates the combo stays empty, and mentes sends an
			// empty date.
			if (this.datumComboBox.Items.Count > 0)
				this.datumComboBox.SelectedIndex = 0;
			this.mennyisegTextBox.Focus();
		}

		/// <summary>
		/// A beirt mennyiseg; null es uzenet, ha nem pozitiv szam.
		/// </summary>
		private string mennyiseg()
		{
			double menny;
			// Commas become dots before an invariant-culture parse, so both decimal marks work.
			// For example "2,5" gives 2.5 and returns "2.5". "0", "-1" and "abc" are rejected.
			if (!double.TryParse(this.mennyisegTextBox.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out menny) || menny <= 0)
			{
				MessageBox.Show("Hibás mennyiség!");
				this.mennyisegTextBox.Focus();
				return null;
			}
			return menny.ToString(CultureInfo.InvariantCulture);
		}

		private void mentes()
		{
			if (this.tarhely == null)
			{
				MessageBox.Show("Előbb olvassa be a tárhelyet!");
				this.tarhelyTextBox.Focus();
				return;
			}
			string ertek = this.mennyiseg();
			if (ertek == null)
				return;
			// Sends the empty string when no date is available or selected.
			string datum = this.datumComboBox.SelectedIndex < 0 ? "" : (string)this.datumComboBox.SelectedItem;

			// A null answer ends the save here without any message.
			string gongyoleg = Program.getPC().kitarolasVanGongyoleg(this.termek.cikkszam, ertek, this.kitarMode);
			if (gongyoleg == null)
				return;
			bool kellGongyoleg = false;
			// Only a response starting with the prefix asks the question. The text after the first
			// colon is shown, so "IGEN:2 láda" shows "2 láda". Any other answer saves without
			// packaging.
			if (gongyoleg.StartsWith("IGEN:"))
			{
				kellGongyoleg = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + gongyoleg.Split(':')[1] + ")", "Göngyöleg kezelés",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			}

			// Both the check and the save get identical arguments, so the confirmed values are the
			// ones that are stored.
			string ellenorzes = Program.getPC().kitarolasSaveTermekCheck(ertek, datum, this.termek.cikkszam, this.tarhely.tarhelyId, this.turaSzam, kellGongyoleg, this.kitarMode, this.raklapId);
			if (ellenorzes == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
				return;
			}
			// A non-empty check result is a warning that needs Yes to continue, and the default
			// button is No. An empty result saves without asking.
			if (ellenorzes.Length > 0 && MessageBox.Show(ellenorzes + "\nFolytatja?", "Figyelmeztetés",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			{
				return;
			}

			string valasz = Program.getPC().kitarolasSaveTermek(ertek, datum, this.termek.cikkszam, this.tarhely.tarhelyId, this.turaSzam, kellGongyoleg, this.kitarMode, this.raklapId);
			if (valasz == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
				return;
			}
			// A non-empty answer is an error shown to the user, and the form stays open for
			// another try. Only an empty answer counts as saved.
			if (valasz.Length > 0)
			{
				MessageBox.Show(valasz);
				return;
			}
			this.Close();
		}

		/// <summary>
		/// Sends the quantity typed in the field as the new value for the selected picked row,
		/// using that row's date and location.
		/// </summary>
		private void javitButton_Click(object sender, EventArgs e)
		{
			if (this.kiszedettListView.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon ki egy kiszedett sort!");
				return;
			}
			string ertek = this.mennyiseg();
			if (ertek == null)
				return;
			// The selected grid index is valid for kiszedettek because both were filled from the
			// same list in kiszedettekBetoltese.
			JavitLista sor = this.kiszedettek[this.kiszedettListView.SelectedIndices[0]];
			// The answer is either null, a string, or a JSON token. A non-empty string is an
			// error, an empty string means reload the rows from the server, and a token already
			// holds the updated rows.
			object valasz = Program.getPC().kitarolasSaveTermekFrissites(ertek, sor.szavatossagiNap, this.tetel.cikkszam, sor.tarhelyId, this.turaSzam, false, this.kitarMode, this.raklapId);
			if (valasz == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
			}
			else if (valasz is string)
			{
				if (((string)valasz).Length > 0)
					MessageBox.Show((string)valasz);
				else
					this.kiszedettekBetoltese(Program.getPC().getKitarolasTetelek(this.tetel.cikkId, this.turaSzam, this.kitarMode));
			}
			else
			{
				this.kiszedettekBetoltese(((JToken)valasz).ToObject<List<JavitLista>>());
				// The field is cleared only when updated rows came back, so after an error the
				// typed value remains for another try.
				this.mennyisegTextBox.Text = "";
			}
		}

		private void tarhelyekListView_DoubleClick(object sender, EventArgs e)
		{
			if (this.tarhelyekListView.SelectedIndices.Count == 0)
				return;
			// Filling the text box first makes the chosen location visible, exactly as if it had
			// been scanned.
			this.tarhelyTextBox.Text = this.tarhelyek[this.tarhelyekListView.SelectedIndices[0]].tarhelyVonalkod;
			this.tarhelyBeolvasas(this.tarhelyTextBox.Text.Trim());
		}

		private void tarhelyTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				this.tarhelyBeolvasas(this.tarhelyTextBox.Text.Trim());
			}
		}

		private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				this.mentes();
			}
		}

		private void rogzitButton_Click(object sender, EventArgs e)
		{
			this.mentes();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// A beolvasott vonalkod mindig a tarhely.
		/// </summary>
		private void barcode21_OnScan(ScanDataCollection scanDataCollection)
		{
			ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Results.SUCCESS)
			{
				this.tarhelyTextBox.Text = scanData.Text;
				this.tarhelyBeolvasas(scanData.Text.Trim());
			}
		}

		private void KitarolasRogzites_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview routes every key here first. Digit 1 triggers Javít only outside text
			// boxes, so a 1 can still be typed as a quantity. Enter on the location grid acts as a
			// double-click.
			if (e.KeyCode == Keys.Escape)
				this.Close();
			else if (!(this.ActiveControl is TextBox) && (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1))
				this.javitButton_Click(null, null);
			else if (e.KeyCode == Keys.Enter && this.ActiveControl == this.tarhelyekListView)
				this.tarhelyekListView_DoubleClick(null, null);
		}

		private void KitarolasRogzites_Closing(object sender, CancelEventArgs e)
		{
			// Turns the scanner off before the form goes away, so scans stop reaching this form's
			// handler.
			this.barcode21.EnableScanner = false;
		}

		/// <summary>
		/// Builds a label with Arial in the given size and style and a fixed height of 26; the
		/// callers set the other properties.
		/// </summary>
		private Label cimke(string szoveg, int x, int y, int szelesseg, float meret, System.Drawing.FontStyle stilus)
		{
			Label l = new Label();
			l.Font = new System.Drawing.Font("Arial", meret, stilus);
			l.Location = new System.Drawing.Point(x, y);
			l.Size = new System.Drawing.Size(szelesseg, 26);
			l.Text = szoveg;
			return l;
		}

		private void InitializeComponent()
		{
			this.nevLabel = this.cimke("", 4, 4, 472, 14F, System.Drawing.FontStyle.Bold);
			this.nevLabel.Name = "nevLabel";
			this.infoLabel = this.cimke("", 4, 30, 472, 11F, System.Drawing.FontStyle.Regular);
			this.infoLabel.Name = "infoLabel";
			this.tarhelyekListView = new System.Windows.Forms.ListView();
			this.tarhelyLabel = this.cimke("Tárhely:", 4, 144, 150, 12F, System.Drawing.FontStyle.Regular);
			this.tarhelyLabel.Name = "tarhelyLabel";
			this.tarhelyTextBox = new System.Windows.Forms.TextBox();
			this.mennyisegLabel = this.cimke("Mennyiség:", 4, 178, 150, 12F, System.Drawing.FontStyle.Regular);
			this.mennyisegTextBox = new System.Windows.Forms.TextBox();
			this.datumLabel = this.cimke("Szav. dátum:", 4, 212, 150, 12F, System.Drawing.FontStyle.Regular);
			this.datumComboBox = new System.Windows.Forms.ComboBox();
			this.kiszedettListView = new System.Windows.Forms.ListView();
			this.javitButton = new System.Windows.Forms.Button();
			this.rogzitButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// tarhelyekListView
			// 
			this.tarhelyekListView.FullRowSelect = true;
			this.tarhelyekListView.HideSelection = false;
			this.tarhelyekListView.MultiSelect = false;
			this.tarhelyekListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.tarhelyekListView.Location = new System.Drawing.Point(4, 58);
			this.tarhelyekListView.Name = "tarhelyekListView";
			this.tarhelyekListView.Size = new System.Drawing.Size(472, 80);
			this.tarhelyekListView.TabIndex = 5;
			this.tarhelyekListView.View = System.Windows.Forms.View.Details;
			this.tarhelyekListView.DoubleClick += new System.EventHandler(this.tarhelyekListView_DoubleClick);
			// 
			// tarhelyTextBox
			// 
			this.tarhelyTextBox.BackColor = System.Drawing.Color.Yellow;
			this.tarhelyTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.tarhelyTextBox.Location = new System.Drawing.Point(160, 142);
			this.tarhelyTextBox.Name = "tarhelyTextBox";
			this.tarhelyTextBox.Size = new System.Drawing.Size(316, 29);
			this.tarhelyTextBox.TabIndex = 0;
			this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
			// 
			// mennyisegTextBox
			// 
			this.mennyisegTextBox.BackColor = System.Drawing.Color.Yellow;
			this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.mennyisegTextBox.Location = new System.Drawing.Point(160, 176);
			this.mennyisegTextBox.Name = "mennyisegTextBox";
			this.mennyisegTextBox.Size = new System.Drawing.Size(316, 29);
			this.mennyisegTextBox.TabIndex = 1;
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			// 
			// datumComboBox
			// 
			this.datumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.datumComboBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.datumComboBox.Location = new System.Drawing.Point(160, 210);
			this.datumComboBox.Name = "datumComboBox";
			this.datumComboBox.Size = new System.Drawing.Size(316, 27);
			this.datumComboBox.TabIndex = 2;
			// 
			// kiszedettListView
			// 
			this.kiszedettListView.FullRowSelect = true;
			this.kiszedettListView.HideSelection = false;
			this.kiszedettListView.MultiSelect = false;
			this.kiszedettListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.kiszedettListView.Location = new System.Drawing.Point(4, 244);
			this.kiszedettListView.Name = "kiszedettListView";
			this.kiszedettListView.Size = new System.Drawing.Size(472, 124);
			this.kiszedettListView.TabIndex = 6;
			this.kiszedettListView.View = System.Windows.Forms.View.Details;
			// 
			// javitButton
			// 
			this.javitButton.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
			this.javitButton.Font = Program.getCurrentButtonFont();
			this.javitButton.Location = new System.Drawing.Point(4, 375);
			this.javitButton.Name = "javitButton";
			this.javitButton.Size = new System.Drawing.Size(232, 35);
			this.javitButton.TabIndex = 3;
			this.javitButton.Text = "1. Javít";
			this.javitButton.Click += new System.EventHandler(this.javitButton_Click);
			// 
			// rogzitButton
			// 
			this.rogzitButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.rogzitButton.Font = Program.getCurrentButtonFont();
			this.rogzitButton.Location = new System.Drawing.Point(244, 375);
			this.rogzitButton.Name = "rogzitButton";
			this.rogzitButton.Size = new System.Drawing.Size(232, 35);
			this.rogzitButton.TabIndex = 4;
			this.rogzitButton.Text = "Rögzít (enter)";
			this.rogzitButton.Click += new System.EventHandler(this.rogzitButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = Program.getCurrentButtonFont();
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 35);
			this.visszaButton.TabIndex = 7;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)(255));
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// KitarolasRogzites
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.nevLabel);
			this.Controls.Add(this.infoLabel);
			this.Controls.Add(this.tarhelyekListView);
			this.Controls.Add(this.tarhelyLabel);
			this.Controls.Add(this.tarhelyTextBox);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
			this.Controls.Add(this.datumLabel);
			this.Controls.Add(this.datumComboBox);
			this.Controls.Add(this.kiszedettListView);
			this.Controls.Add(this.javitButton);
			this.Controls.Add(this.rogzitButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "KitarolasRogzites";
			this.Text = "Kitárolás rögzítés";
			this.Load += new System.EventHandler(this.KitarolasRogzites_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.KitarolasRogzites_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KitarolasRogzites_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
