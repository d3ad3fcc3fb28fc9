// Stand-in for the game's physics queries: a line cast against the engine stand-in's box colliders.
using System;
using UnityEngine;

public class GClass629
{
	/// <summary>
	/// Finds the nearest collider on the segment whose layer is in the mask and that the filter accepts.
	/// </summary>
	public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, LayerMask mask, bool ignoreTriggers, RaycastHit[] buffer, Func<RaycastHit, bool> filter)
	{
		hit = default(RaycastHit);
		Vector3 dir = end - start;
		float best = float.MaxValue;
		foreach (Collider collider in Collider.all)
		{
			if (!collider || (ignoreTriggers && collider.isTrigger) || (mask.value & (1 << collider.gameObject.layer)) == 0)
			{
				continue;
			}
			float enter = 0f;
			float exit = 1f;
			float[] from = { start.x, start.y, start.z };
			float[] d = { dir.x, dir.y, dir.z };
			float[] min = { collider.center.x - collider.size.x / 2f, collider.center.y - collider.size.y / 2f, collider.center.z - collider.size.z / 2f };
			float[] max = { collider.center.x + collider.size.x / 2f, collider.center.y + collider.size.y / 2f, collider.center.z + collider.size.z / 2f };
			for (int i = 0; i < 3 && enter <= exit; i++)
			{
				if (Math.Abs(d[i]) < 1E-09f)
				{
					if (from[i] < min[i] || from[i] > max[i])
					{
						enter = 2f;
					}
					continue;
				}
				float t1 = (min[i] - from[i]) / d[i];
				float t2 = (max[i] - from[i]) / d[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			RaycastHit candidate = new RaycastHit
			{
				collider = collider,
				distance = enter * dir.magnitude,
				point = start + dir * enter
			};
			if (enter <= exit && candidate.distance < best && (filter == null || filter(candidate)))
			{
				best = candidate.distance;
				hit = candidate;
			}
		}
		return hit.collider != null;
	}
}
