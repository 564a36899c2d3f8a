using System.Collections.Generic;

namespace BelteTix
{
    /// <summary>
    /// Lists the ordered selections of length k from the items 0..n-1, each written as a string of
    /// item indexes ("01", "10", ...); with UseRepeatation an item may occur more than once. The price
    /// screens build the child age band mixes of a room from it.
    /// </summary>
    public class Permutation
    {
        public bool UseRepeatation { get; set; }

        public List<string> GetPermutations(int n, int k)
        {
            var result = new List<string>();
            Build(n, k, "", result);
            return result;
        }

        void Build(int n, int k, string prefix, List<string> result)
        {
            if (prefix.Length == k)
            {
                result.Add(prefix);
                return;
            }
            for (int i = 0; i < n; i++)
            {
                string item = i.ToString();
                if (!UseRepeatation && prefix.Contains(item)) continue;
                Build(n, k, prefix + item, result);
            }
        }
    }
}
