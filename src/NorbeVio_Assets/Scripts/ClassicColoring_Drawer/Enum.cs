/*
 * Shared enums naming input modes, award kinds, axes and flare signs.
 */
using UnityEngine;

public enum InputType{
	
	Keyboard,
	Mobile	
}
public enum AwardItem{

	CoinAward,
	FualAward
}

public enum Axis
{
	X, Y, XY
}

public enum FlareType : int
{
	Negative = 0,
	Positive = 1
}
