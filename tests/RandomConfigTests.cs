/*
 * Checks that reseeding RandomConfig repeats its draws and that its ranges keep their bounds.
 */
using System.Linq;
using Xunit;

public class RandomConfigTests
{
    static float[] draw()
    {
        return new float[] { RandomConfig.Range(0, 100), RandomConfig.Range(0f, 1f), RandomConfig.RangeInvert(0, 100) };
    }

    [Fact]
    public void theSameSeedGivesTheSameDraws()
    {
        RandomConfig.seed = 42;
        float[] first = draw();
        RandomConfig.seed = 42;

        Assert.Equal(42, RandomConfig.seed);
        Assert.Equal(first, draw());
    }

    [Fact]
    public void rangesStayWithinTheirBoundsAndRangeInvertSkewsTowardZero()
    {
        int[] inverted = Enumerable.Range(0, 1000).Select(i => RandomConfig.RangeInvert(5, 10)).ToArray();
        int[] ranged = Enumerable.Range(0, 1000).Select(i => RandomConfig.Range(3, 5)).ToArray();

        // The int Range never returns its max: Range(3, 5) gives only 3 or 4.
        Assert.All(ranged, value => Assert.InRange(value, 3, 4));
        // RangeInvert(5, 10) stays in 0..9, reaches below 5 and averages at most 4 over 1000
        // draws.
        Assert.All(inverted, value => Assert.InRange(value, 0, 9));
        Assert.Contains(inverted, value => value < 5);
        Assert.InRange(inverted.Average(), 0, 4);
        Assert.InRange(RandomConfig.Range(2f, 3f), 2f, 3f);
    }
}
