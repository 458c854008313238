/*
 * Base form for barcode-driven item lists, shared here by the picking list. It provides the
 * barcode field, the grid, the scanner, the Új vonalkód flow and number-key shortcuts. The
 * subclass supplies loading, product lookup, row selection, the barcode types and the server call.
 * Input from scanning, Enter in the field, or Enter and double-click on a row reaches the subclass
 * hooks. Recording screens are opened modally through rogzites, which then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas.vonalkodtipus;
using GalbeTro.raktar.kitarolas.vonalkodtipus.models;
using Symbol.Barcode2;

namespace GalbeTro.raktar.kitarolas
{
	/// <summary>
	/// A kitarolas es a vakbevet tetellistajanak kozos resze: a termek vonalkodja (beirva + enter, vagy
	/// beolvasva) vagy egy sor kivalasztasa (enter, dupla kattintas) a tetel rogziteset nyitja, utana a
	/// lista frissul; ismeretlen vonalkod egy cikkhez rendelheto (Új vonalkód), a VonalkodTipusValasztas-
	/// ban valasztott tipussal. A szamgombok a leszarmazott gombjait inditjak; Esc: kilepes.
	/// </summary>
	public abstract class VonalkodosTetelLista : Form
	{
		protected TextBox vonalkodTextBox;
		protected ListView listView1;
		protected Button ujVonalkodButton;
		protected Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;
		/// <summary>
		/// Empty until setSzamgombok is called, so until then the number keys do nothing.
		/// </summary>
		private EventHandler[] szamgombok = new EventHandler[0];

		/// <summary>
		/// The base constructor runs before the subclass constructor, so the subclass can move and
		/// extend these protected controls in its own InitializeComponent.
		/// </summary>
		protected VonalkodosTetelLista()
		{
			this.InitializeComponent();
		}

		protected abstract void loadList();

		/// <summary>A (nem ures) vonalkod termeke.</summary>
		protected abstract void termekKeres(string vonalkod);

		/// <summary>A listaban kivalasztott sor.</summary>
		protected abstract void sorValasztas(int index);

		/// <summary>
		/// A null result cancels the new-barcode flow before the type dialog opens.
		/// </summary>
		protected abstract List<VonalkodTipus> vonalkodTipusok();

		/// <summary>Az uj vonalkod kuldese; a szerver valasza (SzerverValasz).</summary>
		protected abstract string ujVonalkodKuldes(string vonalkod, string cikkszam, string vonalkodTipus);

		/// <summary>
		/// A szamgombok (1, 2, ...) a megadott sorrendben inditjak a gombokat.
		/// </summary>
		protected void setSzamgombok(params EventHandler[] gombok)
		{
			// Key n runs element n-1. Only keys 1–9 are handled, so any handler after the ninth is
			// never reached.
			this.szamgombok = gombok;
		}

		/// <summary>
		/// A tetel rogzitese a megadott kepernyon, utana a lista frissul.
		/// </summary>
		protected void rogzites(Form rogzitoKepernyo)
		{
			// Blocks until the recording screen closes, then reloads whether or not anything was
			// saved.
			rogzitoKepernyo.ShowDialog();
			this.loadList();
			this.vonalkodTextBox.Focus();
		}

		/// <summary>
		/// Az uj vonalkod rogzitese a cikkhez a valasztott tipussal; igaz, ha a szerver rogzitette.
		/// </summary>
		protected bool ujVonalkodRogzitese(string vonalkod, string cikkszam)
		{
			List<VonalkodTipus> tipusok = this.vonalkodTipusok();
			if (tipusok == null)
				return false;
			VonalkodTipusValasztas valasztas = new VonalkodTipusValasztas(tipusok, vonalkod);
			valasztas.ShowDialog();
			// A null type ends the flow without sending anything.
			if (valasztas.getTipus() == null)
				return false;
			if (!SzerverValasz.rendben(this.ujVonalkodKuldes(vonalkod, cikkszam, valasztas.getTipus().id)))
				return false;
			MessageBox.Show("Az új vonalkód rögzítve.");
			// The field is cleared only on success; after a failure the barcode stays for another
			// try.
			this.vonalkodTextBox.Text = "";
			return true;
		}

		private void termekVonalkod(string vonalkod)
		{
			// Empty input shows a message and does not call the subclass lookup.
			if (vonalkod.Length == 0)
			{
				MessageBox.Show("Adja meg a termék vonalkódját!");
				return;
			}
			this.termekKeres(vonalkod);
		}

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count == 0)
				return;
			this.sorValasztas(this.listView1.SelectedIndices[0]);
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				this.termekVonalkod(this.vonalkodTextBox.Text.Trim());
			}
		}

		private void barcode21_OnScan(ScanDataCollection scanDataCollection)
		{
			ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Results.SUCCESS)
			{
				// The scanned text is also put into the field, so an unknown barcode is still
				// there for Új vonalkód.
				this.vonalkodTextBox.Text = scanData.Text;
				this.termekVonalkod(scanData.Text.Trim());
			}
		}

		/// <summary>
		/// A szamgombok csak akkor gyorsgombok, ha nem a vonalkod mezoben gepelnek.
		/// </summary>
		private void VonalkodosTetelLista_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
				return;
			}
			// Escape works everywhere, but other shortcuts are skipped while a text box has focus,
			// so digits can still be typed.
			if (this.ActiveControl is TextBox)
				return;
			int szam = -1;
			// D0–D9 are consecutive key codes, so D3 - D0 = 3; the NumPad keys work the same way.
			if (e.KeyCode >= Keys.D1 && e.KeyCode <= Keys.D9)
				szam = e.KeyCode - Keys.D0;
			else if (e.KeyCode >= Keys.NumPad1 && e.KeyCode <= Keys.NumPad9)
				szam = e.KeyCode - Keys.NumPad0;
			// Enter on the grid opens the selected row. Otherwise digit n runs a handler only if
			// that many are set; with two handlers, keys 3–9 are ignored.
			if (e.KeyCode == Keys.Enter && this.ActiveControl == this.listView1)
				this.listView1_DoubleClick(null, null);
			else if (szam > 0 && szam <= this.szamgombok.Length)
				this.szamgombok[szam - 1](null, null);
		}

		private void VonalkodosTetelLista_Closing(object sender, CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.ujVonalkodButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 29);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Name = "listView1";
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// ujVonalkodButton
			// 
			this.ujVonalkodButton.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
			this.ujVonalkodButton.Font = Program.getCurrentSmallButtonFont();
			this.ujVonalkodButton.Name = "ujVonalkodButton";
			this.ujVonalkodButton.Size = new System.Drawing.Size(232, 35);
			this.ujVonalkodButton.Text = "2. Új vonalkód";
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = Program.getCurrentButtonFont();
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 35);
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)(255));
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// VonalkodosTetelLista
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.ujVonalkodButton);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.VonalkodosTetelLista_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VonalkodosTetelLista_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
