/*
 * Two text alignment choices: left-aligned or centred.
 */
using UnityEngine;


	public enum DDTextAlignment {
		left,
		centre
	}
