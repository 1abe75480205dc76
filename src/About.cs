namespace WindowsApplication3
{
	/// <summary>
	/// Programmname und Version, im Fenster der Begrüssung.
	/// </summary>
	public class About : WelcomeDialog
	{
		public About() : base("Über", "SYLADEX-Soft\nVersion 1.0 (08.05.06)")
		{
		}
	}
}
