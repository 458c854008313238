using System.Collections.Generic;
using GalbeTro.automatikus_raktar.Leltár;
using GalbeTro.automatikus_raktar.models;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas
{
	/// <summary>
	/// Az ellenorzott rakat cimkeje: a Nyomtatas (enter) a szervertol kert cimkeket (PRINT_RAKAT) FTP-n
	/// kuldi a cimke nyomtatojara, majd bezarul. Vissza (esc): nyomtatas nelkul.
	/// </summary>
	public class EFVRakatCimkeNyomtatas : RakatCimkeNyomtatas
	{
		public EFVRakatCimkeNyomtatas(string uzenet)
			: base(uzenet)
		{
			this.Name = "EFVRakatCimkeNyomtatas";
		}

		private protected override List<RakatCimkeNyomtatasModel> cimkeLekeres()
		{
			return Program.getPC().EFVsendPrintRakat();
		}
	}
}
