namespace route
{
	/// <summary>
	/// The special points: the list of <see cref="puncte"/> over temp/puncte_speciale.txt, whose
	/// deletions go to the server's delpuncte_speciale.php.
	/// </summary>
	public class puncte_speciale : puncte
	{
		public puncte_speciale(Form1 parinte) : base(parinte, "puncte_speciale.txt")
		{
		}

		protected override SELNODEX.delpuncte stergere()
		{
			return new SELNODEX.delpuncte(null, this);
		}
	}
}
