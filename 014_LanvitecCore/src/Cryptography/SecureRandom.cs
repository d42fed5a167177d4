/*
 * Replaces Random's seeded sequence with bytes from a RandomNumberGenerator: Sample maps 8 bytes
 * to [0, 1), every Next overload scales that through Next(min, max), and NextBytes fills the
 * buffer directly.
 */
using System.Security.Cryptography;

namespace Lanvitec.Core.Cryptography;

/// <summary>
/// A <see cref="Random"/> whose values come from the cryptographic random number generator.
/// </summary>
public class SecureRandom : Random
{
    private readonly RandomNumberGenerator _generator = RandomNumberGenerator.Create();

    /// <summary>
    /// Returns a value in [0, 1) built from 53 random bits.
    /// </summary>
    protected override double Sample()
    {
        var bytes = new byte[8];
        _generator.GetBytes(bytes);
        // Keeping the top 53 bits, a double's precision, makes bits / 2^53 at most (2^53 - 1) /
        // 2^53, below 1.
        ulong bits = BitConverter.ToUInt64(bytes, 0) >> 11;
        return bits / (double)(1UL << 53);
    }

    public override double NextDouble()
    {
        return Sample();
    }

    public override int Next()
    {
        return Next(0, int.MaxValue);
    }

    public override int Next(int maxValue)
    {
        if (maxValue < 0)
            throw new ArgumentOutOfRangeException(nameof(maxValue));

        return Next(0, maxValue);
    }

    public override int Next(int minValue, int maxValue)
    {
        if (minValue > maxValue)
            throw new ArgumentOutOfRangeException(nameof(minValue));

        // A long keeps wide ranges from overflowing; Next(5, 10) with a sample of 0.99 gives 5 + 4
        // = 9.
        long range = (long)maxValue - minValue;
        return (int)(minValue + (long)(Sample() * range));
    }

    public override void NextBytes(byte[] buffer)
    {
        _generator.GetBytes(buffer);
    }
}
