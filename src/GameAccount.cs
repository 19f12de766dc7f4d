/// <summary>
/// Numbered account identifiers, each pairing a name with Android or iOS.
/// </summary>
public enum GameAccount {
	RenreVik_Android = 0,
	DorriVex_Android = 1,
	ObleRa_Android = 2,
	TelvoLio_Android = 3,
	Norsarex_Android = 4,
	MelviVio_Android = 5,
	TelvoLio_Ios = 6,
	MelviVio_Ios = 7,
	RenreVik_Ios = 8,
}
