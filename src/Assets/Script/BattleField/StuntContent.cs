/*
 * Serializable stunt: its type, a demand value and the buff it carries.
 */
using System;

[Serializable]
public class StuntContent {

	public enum StuntType {
		Common = 0,
		Wound = 1,
		Bane = 2,
		Sigil = 3
	}

	public StuntType type;
	public int demandValue;
	public BuffContent buff = new BuffContent();
}
