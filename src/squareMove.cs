using UnityEngine;

/// <summary>
/// The square wheels move left with the board, and wheelIcon2 freezes them together through goOn.
/// </summary>
public class squareMove : boardMove {}
