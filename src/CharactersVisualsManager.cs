/*
 * Keeps two lists of per-body-part visual options, one for protagonists and one for targets, and
 * picks from them at random. A caller first looks up the entry for a body part name and side, then
 * asks that entry for a random color or for a random appearance whose beauty is nearest a
 * requested value. Equally near appearances are all kept, so the random pick is spread among them.
 */
using System;
using System.Collections.Generic;
using static TotalBody;
using UnityEngine;

public class CharactersVisualsManager : MonoBehaviour
{
    public List<BodyPartVisuals> protagonistsVisuals;
    public List<BodyPartVisuals> targetsVisuals;
    public BodyPartVisuals GetBodyPartVisualFromName(Name name, bool target)
    {
        // Find returns the first entry whose part matches, or null if none does, so later
        // duplicates are never reached.
        return (target ? targetsVisuals : protagonistsVisuals).Find(bodyPartVisuals => bodyPartVisuals.part == name);
    }

    [Serializable]
    public class BodyPartVisuals
    {
        public Name part;
        public Color[] colors;
        public Appearance[] appearances;

        public Color RandomColor()
        {
            // The int overload of Range excludes its maximum, so the index stays inside colors,
            // and an empty array throws.
            return colors[UnityEngine.Random.Range(0, colors.Length)];
        }

        public Appearance RandomAppearance(int targetBeauty)
        {
            List<Appearance> nearestAppearances = GetNearestAppearences(targetBeauty);
            return nearestAppearances[UnityEngine.Random.Range(0, nearestAppearances.Count)];
        }

        private List<Appearance> GetNearestAppearences(int targetBeauty)
        {
            List<Appearance> nearest = new List<Appearance>();
            // Seeds the best distance from the first appearance, so appearances must not be empty;
            // the loop then revisits that element and adds it through the equality branch.
            int shorterDistance = Mathf.Abs(targetBeauty - appearances[0].beauty);
            foreach (Appearance appearance in appearances)
            {
                int diff = Mathf.Abs(targetBeauty - appearance.beauty);
                // Example: target 5 with beauties 3, 7, 9 gives distances 2, 2, 4, so the result
                // is the appearances with beauty 3 and 7.
                if (diff < shorterDistance)
                {
                    shorterDistance = diff;
                    nearest = new List<Appearance> {appearance};
                }
                else if (diff == shorterDistance)
                {
                    nearest.Add(appearance);
                }
            }

            return nearest;
        }
    }
}
