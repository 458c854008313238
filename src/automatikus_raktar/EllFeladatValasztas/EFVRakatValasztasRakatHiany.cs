/*
 * Shows a full-screen list of stacks with discrepancies, taken from shared ProgramCommunication
 * data, with a message above it and each row colored by its own RGB values. OK saves through
 * Program.getPC(), then opens a follow-up dialog chosen by the end type string read after saving.
 * Javít and Escape both clear EFVRakatValasztas.EFVRakatValasztasElteroTetelek and close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas;

public partial class EFVRakatValasztasRakatHiany : Form
{
    private List<EFVRakatValasztasRakatHianyModel> model = null;

    public EFVRakatValasztasRakatHiany()
    {
        model = ProgramCommunication.EFVRakatValasztasRakatHianyWrapperModel1.DATA;
        InitializeComponent();
        // While the differing-items flag is set, OK is hidden, so only Javít or Escape can close
        // the form, and both clear the flag.
        if (EFVRakatValasztas.EFVRakatValasztasElteroTetelek)
        {
            button2.Visible = false;
        }
    }

    private void EFVTermekAdatokRakatHiany_Load(object sender, EventArgs e)
    {
        listView1.Columns.Add("Rakat ID", 80, HorizontalAlignment.Left);
        listView1.Columns.Add("Cikknév", 100, HorizontalAlignment.Left);
        // Zero width hides the barcode column while each row still carries its barcode text.
        listView1.Columns.Add("Vonalkódok", 0, HorizontalAlignment.Left);
        listView1.Columns.Add("Kiszedett menny.", 50, HorizontalAlignment.Left);
        listView1.Columns.Add("Ellenőrzött menny.", 50, HorizontalAlignment.Left);
        listView1.Columns.Add("Cikk kód", 100, HorizontalAlignment.Left);

        label1.Text = ProgramCommunication.EFVRakatValasztasRakatHianyWrapperModel1.MSG;

        foreach (EFVRakatValasztasRakatHianyModel item in model)
        {
            ListViewItem li = new ListViewItem(item.rakat_id);
            li.SubItems.Add(item.cikk_nev);
            li.SubItems.Add(item.vonalkodok);
            li.SubItems.Add(item.kiszedett_menny);
            li.SubItems.Add(item.ellenorzott_menny);
            li.SubItems.Add(item.cikk_id);

            // Color parts are text. For example "255","0","0" gives red; non-numeric text or
            // values outside 0–255 throw and stop the list from filling.
            li.BackColor = Color.FromArgb(
                Convert.ToInt32(item.szinR),
                Convert.ToInt32(item.szinG),
                Convert.ToInt32(item.szinB)
            );

            listView1.Items.Add(li);
        }
    }

    private void button1_Click(object sender, EventArgs e)
    {
        Close();
        // With the flag cleared, a newly built form shows OK again.
        EFVRakatValasztas.EFVRakatValasztasElteroTetelek = false;
    }

    private void button2_Click(object sender, EventArgs e)
    {
        Program.getPC().saveEFVRakatValasztasRakatHiany();
        // Only these two end types open a follow-up dialog; any other value just closes the form.
        if (ProgramCommunication.sendEFVRakatValasztasEndType == "WM_INSP_DONE_GONGY")
        {
            new EFVRakatValasztasRakatGongy(
                ProgramCommunication.EFVRakatValasztasRakatGongyModel1.ALLAPOT,
                ProgramCommunication.EFVRakatValasztasRakatGongyModel1.UZENET
            ).ShowDialog();
        }
        if (ProgramCommunication.sendEFVRakatValasztasEndType == "WM_INSP_DONE_OK")
        {
            if (Program.WMElmevexMode())
            {
                new EFVRakatValasztasRakatOkElmeVex(
                    ProgramCommunication.EFVRakatValasztasRakatOkElmeVexModel1.XML
                ).ShowDialog();
            }
            else
            {
                new EFVRakatValasztasRakatOk().ShowDialog();
            }
        }

        // ShowDialog blocks, so this form closes only after any follow-up dialog is dismissed.
        Close();
    }

    // keypreview
    private void EFVRakatValasztasRakatHiany_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            EFVRakatValasztas.EFVRakatValasztasElteroTetelek = false;
            Close();
        }
    }
}
