/*
 * Numbers the result screen states from zero to three.
 */
namespace ListenCarefullyMono.AndroidApp
{
	enum ResultState{
		ResultsTable = 0,
		Initial = 1,
		Registration = 2,
		ThankYou = 3
	}
}
