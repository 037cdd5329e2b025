/*
 * A widget that holds only a public reference to the race UI.
 */
using UnityEngine;

public class TurnLeft_Button : AbstractWidget
{
	public RaceUI_NGUI gui;
}
