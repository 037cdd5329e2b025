/*
 * Maps integer ids to English text in a fixed table that GetString reads. The ids are not
 * contiguous; ids 500 to 514 are the tutorial step strings that Scenes.Step assigns to each step's
 * fields.
 */
using System.Collections.Generic;

/// <summary>
/// The game's strings by id, in one language.
/// </summary>
public class i18n
{
	private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
	{
		{ 68, "Exit" }, { 82, "Select Level" }, { 274, "Do you want to quit the game?" },
		{ 380, "Any car may race." }, { 381, "A better car is recommended." }, { 382, "Only the required car may race." },
		{ 386, "Monaco" }, { 387, "London" }, { 388, "Nevada" }, { 389, "Venice" }, { 390, "Track 5" }, { 391, "Track 6" }, { 392, "Track 7" },
		{ 440, "Cash" }, { 441, "Coins" }, { 442, "Car" }, { 443, "Nitro" }, { 444, "Points" },
		{ 445, "Upgrade" }, { 446, "Chapter" }, { 447, "Ticket" }, { 448, "Gift" }, { 449, "Gold" },
		{ 500, "Got it" }, { 501, "Steering" }, { 502, "Tap the left or right side of the screen to steer." },
		{ 503, "Bends" }, { 504, "Let go before a bend to keep your speed." }, { 505, "Nitro" },
		{ 506, "Tap the nitro button for a burst of speed." }, { 507, "Drift" }, { 508, "Brake in a bend to drift." },
		{ 509, "Sharp turns" }, { 510, "Turn early in sharp bends." }, { 511, "Pickups" },
		{ 512, "Drive through the nitro pickups to collect them." }, { 513, "Tip:" }, { 514, "the race waits for you." },
		{ 520, "Nitro is strongest on straights." }, { 521, "Drifting through bends saves time." },
		{ 522, "Watch a video before a race for 2 free nitro." },
	};

	public static string GetString(int id)
	{
		// The Dictionary indexer throws KeyNotFoundException for an id missing from the table,
		// such as 515 or 0; there is no fallback text, so every id a caller passes must be listed
		// above.
		return strings[id];
	}
}
