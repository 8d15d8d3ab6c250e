/*
 * Mouse event kinds numbered from zero in declaration order, including three drag outcomes.
 */
using UnityEngine;


	public enum MouseEventType {
		mouseClick = 0,
		mouseDoubleClick,
		mouseRelease,
		mouseOver,
		mouseOut,
		mouseDragRelease,
		mouseDrag,
		mouseDragAborted
}
