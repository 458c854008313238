using System.Windows.Forms;

namespace GalbeTro.raktar
{
	/// <summary>
	/// A szerver szoveges valasza egy mentesre vagy lezarasra: ures, ha elfogadta, kulonben a hiba
	/// szovege; null, ha nincs kapcsolat.
	/// </summary>
	static class SzerverValasz
	{
		/// <summary>
		/// Igaz, ha a szerver elfogadta a kerest; kulonben kiirja a hibat.
		/// </summary>
		public static bool rendben(string valasz)
		{
			if (valasz == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
				return false;
			}
			if (valasz.Length > 0)
			{
				MessageBox.Show(valasz);
				return false;
			}
			return true;
		}
	}
}
