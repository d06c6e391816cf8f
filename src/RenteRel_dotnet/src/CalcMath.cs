/*
 * Supplies overloaded arithmetic for int, uint, long, ulong, float and double: add, subtract,
 * multiply, divide, power, root, factorial, modulo and absolute value. The class holds no fields,
 * so each call depends only on its arguments and one instance can be shared freely. Integer
 * addition, subtraction, multiplication and factorial run in checked context and turn overflow
 * into an OverflowException with a type-specific message. Float and double sums, differences and
 * products follow IEEE rules and give Infinity or NaN instead of throwing. Every divide and modulo
 * overload rejects a zero divisor before computing. The argument types fix the overload at compile
 * time, so a call mixing int and double goes to the double version.
 */
using System;

namespace RenteRel
{
    public class CalcMath
    {
        // Methods
        public int Add(int x, int y)
        {
            try
            {
                // checked makes the runtime throw on wrap-around; without it int.MaxValue + 1
                // would silently become int.MinValue.
                return checked(x + y);
            }
            catch (OverflowException)
            {
                // The caught exception is replaced by a new one, so callers see only this message
                // and no inner exception.
                throw new OverflowException("The result of the addition is too large or too small for an int.");
            }
        }
        public uint Add(uint x, uint y)
        {
            try
            {
                // For example uint.MaxValue + 1 throws here instead of wrapping to 0.
                return checked(x + y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the addition is too large or too small for an uint.");
            }
        }
        public float Add(float x, float y)
        {
            // No overflow check: a sum beyond float.MaxValue becomes positive or negative
            // Infinity, and a NaN input gives NaN.
            return x + y;
        }

        public double Add(double x, double y)
        {
            return x + y;
        }
        public long Add(long x, long y)
        {
            try
            {
                // long.MaxValue + 1 throws here rather than wrapping to long.MinValue.
                return checked(x + y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the addition is too large or too small for an long.");
            }
        }
        public ulong Add(ulong x, ulong y)
        {
            try
            {
                return checked(x + y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the addition is too large or too small for an ulong.");
            }
        }

        //subtract separated by data types
        public int Subtract(int x, int y)
        {
            try
            {
                // Results below int.MinValue or above int.MaxValue throw, e.g. int.MinValue - 1.
                return checked(x - y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the subtraction is too large or too small for an int.");
            }

        }
        public uint Subtract(uint x, uint y)
        {
            try
            {
                // Any y larger than x overflows, since uint cannot hold a negative result:
                // Subtract(3u, 5u) throws rather than returning 4294967294.
                return checked(x - y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the subtraction is too large or too small for an uint.");
            }
        }
        public float Subtract(float a, float b)
        {
            return a - b;
        }

        public double Subtract(double a, double b)
        {
            return a - b;
        }
        public long Subtract(long x, long y)
        {
            try
            {
                return checked(x - y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the subtraction is too large or too small for an int.");
            }

        }
        public ulong Subtract(ulong a, ulong b)
        {
            try
            {
                // As with uint, the subtraction throws whenever b is larger than a.
                return checked(a - b);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the subtraction is too large or too small for an int.");
            }

        }

        //multiplication separated by data types
        public int Multiply(int x, int y)
        {
            try
            {
                // Products overflow quickly: 65536 * 65536 = 2^32 does not fit in int and throws.
                return checked(x * y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the multiplication is too large or too small for an int.");
            }

        }
        public uint Multiply(uint x, uint y)
        {
            try
            {
                return checked(x * y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the multiplication is too large or too small for an uint.");
            }
        }
        public float Multiply(float x, float y)
        {
            // The product may round or become Infinity; nothing is thrown.
            return x * y;
        }

        public double Multiply(double x, double y)
        {
            return x * y;
        }
        public long Multiply(long x, long y)
        {
            try
            {
                return checked(x * y);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the multiplication is too large or too small for an 64bit int.");
            }
        }
        public ulong Multiply(ulong a, ulong b)
        {
            try
            {
                return checked(a * b);
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the multiplication is too large or too small for an 64bit int.");
            }
        }

        //Division separated by data types
        public int Divide(int x, int y)
        {
            // Checked before dividing so every type reports the same message; integer division by
            // zero would otherwise throw DivideByZeroException from the runtime.
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            try
            {
                // Integer division truncates toward zero: 7 / 2 = 3 and -7 / 2 = -3. The only
                // quotient that cannot fit in int is int.MinValue / -1.
                return x / y;
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the division is too large or too small for an int.");
            }

        }
        public uint Divide(uint x, uint y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            try
            {
                // Unsigned division truncates: 7u / 2u = 3.
                return x / y;
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the division is too large or too small for an uint.");
            }
        }
        public float Divide(float x, float y)
        {
            // The comparison also matches -0.0, so any zero divisor throws instead of yielding
            // Infinity or NaN as IEEE division would.
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            return x / y;
        }

        public double Divide(double x, double y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            // A nonzero divisor follows IEEE rules, so a very small divisor can still give
            // Infinity.
            return x / y;
        }
        public long Divide(long x, long y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            try
            {
                // long.MinValue / -1 is the only quotient outside long range.
                return x / y;
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the division is too large or too small for an 64bit int.");
            }
        }
        public ulong Divide(ulong x, ulong y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot divide by zero.");
            }
            try
            {
                return x / y;
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the division is too large or too small for an 64bit int.");
            }
        }

        //power input is double, power is set to 2 here
        public double Power(double x)
        {
            // Squares x, e.g. Power(-3) = 9; the stddev reader uses it for each value squared and
            // for the squared mean.
            return Math.Pow(x, 2);
        }
        public double Power(double x, double y)
        {
            // Math.Pow accepts fractional and negative exponents, e.g. Power(4, 0.5) = 2 and
            // Power(2, -1) = 0.5; a negative base with a non-integer exponent gives NaN.
            return Math.Pow(x, y);
        }

        //root
        public double Root(double x)
        {
            // Checked explicitly so a negative input throws instead of Math.Sqrt returning NaN.
            if (x < 0)
            {
                throw new ArgumentOutOfRangeException("Cannot calculate the square root of a negative number.");
            }
            else
            {
                return Math.Sqrt(x);
            }


        }
        public double Root(double x, double y)
        {
            // Only the radicand is checked, so any negative x is rejected even for an odd root
            // such as y = 3.
            if (x < 0)
            {
                throw new ArgumentOutOfRangeException("Cannot calculate the root of a negative number.");
            }
            else
            {
                // The y-th root is x raised to 1/y: Root(16, 4) = 16^0.25 = 2. Because y is
                // double, 1 / y is floating-point division.
                return Math.Pow(x, 1 / y);
            }

        }

        //factorial
        public int Factorial(int x)
        {
            // Negative input is rejected with ArithmeticException, not OverflowException.
            if (x < 0)
            {
                throw new ArithmeticException("Cannot calculate the factorial of a negative number.");
            }
            // 0! and 1! return 1 directly; every larger x goes through the loop.
            if (x == 0 || x == 1)
            {
                return 1;
            }
            else
            {
                try
                {
                    int ret = 1;
                    // Multiplies 2·3·…·x; 12! = 479001600 is the largest that fits in int, so any
                    // x of 13 or more throws.
                    for (int i = 2; i <= x; i++)
                    {
                        ret = checked(ret * i);
                    }
                    return ret;
                }
                catch (OverflowException)
                {
                    throw new OverflowException("The result of the factorial is too large for a int.");
                }
            }
        }
        /// <summary>
        /// uint cannot be negative, so only the 0 and 1 shortcut precedes the loop.
        /// </summary>
        public uint Factorial(uint x)
        {
            if (x == 0 || x == 1)
            {
                return 1;
            }
            else
            {
                try
                {
                    uint ret = 1;
                    // 13! exceeds uint.MaxValue as well, so 12 is also the largest valid input
                    // here.
                    for (uint i = 2; i <= x; i++)
                    {
                        ret = checked(ret * i);
                    }
                    return ret;
                }
                catch (OverflowException)
                {
                    throw new OverflowException("The result of the factorial is too large for a uint.");
                }
            }
        }
        public long Factorial(long x)
        {
            // The negative check sits inside the try, but ArithmeticException is not an
            // OverflowException, so it passes through the catch unchanged.
            try
            {
                if (x < 0)
                {
                    throw new ArithmeticException("Cannot calculate the factorial of a negative number.");
                }
                if (x == 0 || x == 1)
                {
                    return 1;
                }
                long ret = 1;
                // 20! = 2432902008176640000 fits in long; 21 and above throw.
                for (long i = 2; i <= x; i++)
                {
                    ret = checked(ret * i);
                }
                return ret;
            }
            catch (OverflowException)
            {
                throw new OverflowException("The result of the factorial is too large for a Int64.");
            }
        }
        public ulong Factorial(ulong x)
        {
            if (x < 0)
            {
                throw new ArithmeticException("Cannot calculate the factorial of a negative number.");
            }
            if (x == 0 || x == 1)
            {
                return 1;
            }
            else
            {
                try
                {
                    ulong ret = 1;
                    // The loop succeeds up to 20; 21! exceeds ulong.MaxValue and throws.
                    for (ulong i = 2; i <= x; i++)
                    {
                        ret = checked(ret * i);
                    }
                    return ret;
                }
                catch (OverflowException)
                {
                    throw new OverflowException("The result of the factorial is too large for a long.");
                }
            }
        }
        public double Factorial(double x)
        {
            if (x < 0)
            {
                throw new ArithmeticException("Cannot calculate the factorial of a negative number.");
            }
            if (x == 0 || x == 1)
            {
                return 1;
            }
            else
            {
                double res = 1;
                // The loop bound truncates non-integer x: Factorial(3.5) multiplies 2 and 3 and
                // returns 6, and Factorial(0.5) skips the loop and returns 1. No exception is
                // thrown: from 171 upward the product becomes Infinity.
                for (double i = 2; i <= x; i++)
                {
                    res = res * i;
                }
                return res;
            }
        }

        //Modulo
        public int Modulo(int x, int y)
        {
            // % keeps the sign of the dividend: Modulo(-7, 3) = -1 and Modulo(7, -3) = 1.
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot perform modulo by zero.");
            }
            return x % y;

        }
        public uint Modulo(uint x, uint y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot perform modulo by zero.");
            }
            return x % y;
        }
        public float Modulo(float x, float y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot perform modulo by zero.");
            }
            // The floating remainder is x minus y times the truncated quotient: Modulo(5.5f, 2f) =
            // 1.5.
            return x % y;
        }

        public double Modulo(double x, double y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot perform modulo by zero.");
            }
            return x % y;
        }
        public long Modulo(long x, long y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot perform modulo by zero.");
            }
            return x % y;
        }
        public ulong Modulo(ulong x, ulong y)
        {
            if (y == 0)
            {
                throw new DivideByZeroException("Cannot perform modulo by zero.");
            }
            return x % y;
        }
        public int Abs(int x)
        {
            // Math.Abs throws OverflowException for int.MinValue, whose positive value has no int
            // representation.
            return Math.Abs(x);
        }
        public long Abs(long x)
        {
            // Likewise long.MinValue throws.
            return Math.Abs(x);
        }
        public float Abs(float x)
        {
            return Math.Abs(x);
        }
        public double Abs(double x)
        {
            return Math.Abs(x);
        }
    }
}
