/*
 * Checks the string and decimal extension methods from Client.Core: parsing booleans and
 * invariant-culture decimals, formatting decimals without trailing zeros, and truncating toward
 * zero. The assembly attribute switches off parallel test runs for the whole test assembly,
 * because the UI tests share static state such as Comm.AppSettings and the program's Core field.
 */
using System;
using FENDANIA.Client.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENDANIA.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void StringToBooleanIsTrueOnlyForOneAndTrue()
        {
            // Only "1" and "True" count as true. Other text, including "yes" and the empty string,
            // gives false without throwing.
            Assert.True("1".StringToBoolean());
            Assert.True("True".StringToBoolean());
            Assert.False("0".StringToBoolean());
            Assert.False("".StringToBoolean());
            Assert.False("yes".StringToBoolean());
        }

        [Fact]
        public void StringToDecimalReadsTheInvariantCulture()
        {
            Assert.Equal(1.5m, "1.5".StringToDecimal());
            // Empty text reads as zero here and in the out overload below, which also reports
            // success.
            Assert.Equal(0m, "".StringToDecimal());
            // In the invariant culture the comma is not the decimal point. This overload throws,
            // while the out overload returns false.
            Assert.Throws<FormatException>(() => "1,5".StringToDecimal());

            Assert.True("".StringToDecimal(out decimal empty));
            Assert.Equal(0m, empty);
            Assert.True("12.25".StringToDecimal(out decimal number));
            Assert.Equal(12.25m, number);
            Assert.False("12,25".StringToDecimal(out number));
            Assert.False("abc".StringToDecimal(out number));
        }

        [Fact]
        public void DecimalToStringDropsTrailingZeros()
        {
            // Trailing zeros go, but significant leading zeros stay: 10.000 gives "10" and 0.0001
            // stays "0.0001".
            Assert.Equal("1.5", 1.50m.DecimalToString());
            Assert.Equal("10", 10.000m.DecimalToString());
            Assert.Equal("0.0001", 0.0001m.DecimalToString());
        }

        [Fact]
        public void TruncateCutsTowardZero()
        {
            // Digits past the given count are dropped, not rounded. 0.99999 stays 0.9999, and
            // -1.29 becomes -1.2, not -1.3.
            Assert.Equal(0.1234m, 0.12345m.Truncate(4));
            Assert.Equal(0.9999m, 0.99999m.Truncate(4));
            Assert.Equal(-1.2m, (-1.29m).Truncate(1));
            Assert.Equal(3m, 3.7m.Truncate(0));
        }
    }
}
