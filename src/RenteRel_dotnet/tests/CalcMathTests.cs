/*
 * Checks CalcMath results and the exceptions it must raise for overflow, zero divisors and
 * negative inputs.
 */
using System;
using Xunit;

namespace RenteRel.Tests
{
    public class CalcMathTests
    {
        private readonly CalcMath math = new CalcMath();

        [Fact]
        public void ArithmeticChecksOverflowAndZeroDivisor()
        {
            // Traces as 2*3 = 6 and 10+2 = 12, so 6 - 12 gives -6.
            Assert.Equal(-6, math.Subtract(math.Multiply(2, 3), math.Add(10, 2)));
            Assert.Equal(2.5, math.Divide(5.0, 2.0));
            Assert.Throws<OverflowException>(() => math.Add(int.MaxValue, 1));
            // Unsigned 1 - 2 would wrap around if unchecked, so this expects checked arithmetic.
            Assert.Throws<OverflowException>(() => math.Subtract(1u, 2u));
            Assert.Throws<OverflowException>(() => math.Multiply(long.MaxValue, 2L));
            Assert.Throws<DivideByZeroException>(() => math.Divide(1, 0));
        }

        [Fact]
        public void PowerAndRootRefuseNegativeRadicand()
        {
            // With one argument Power squares and Root takes the square root, so 3 gives 9 and 9
            // gives 3.
            Assert.Equal(9, math.Power(3));
            Assert.Equal(8, math.Power(2, 3));
            Assert.Equal(3, math.Root(9));
            // Compared to 12 decimal places, since a floating-point cube root of 27 need not be
            // exactly 3.
            Assert.Equal(3, math.Root(27, 3), 12);
            Assert.Throws<ArgumentOutOfRangeException>(() => math.Root(-1));
            Assert.Throws<ArgumentOutOfRangeException>(() => math.Root(-8, 3));
        }

        [Fact]
        public void FactorialRefusesNegativesAndOverflow()
        {
            Assert.Equal(120, math.Factorial(5));
            Assert.Equal(1, math.Factorial(0));
            Assert.Throws<ArithmeticException>(() => math.Factorial(-1));
            Assert.Throws<OverflowException>(() => math.Factorial(13));
        }

        [Fact]
        public void ModuloRefusesZeroAndAbsDropsSign()
        {
            Assert.Equal(1, math.Modulo(7, 3));
            Assert.Throws<DivideByZeroException>(() => math.Modulo(7, 0));
            Assert.Equal(4.5, math.Abs(-4.5));
        }
    }
}
