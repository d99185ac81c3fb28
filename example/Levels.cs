// The example host's level scenes (build indexes 2, 4, 6, 8 and 9): the robots, the level controller
// with its cameras, the signal marker, levers, plates and the tagged objects the controllers look up.
using System;
using UnityEngine;

public partial class Host
{
	void Level(int index)
	{
		throw new ArgumentException("no scene " + index);
	}
}
