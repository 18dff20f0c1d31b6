/*
 * Static helpers for game code: bit access, tolerance-based float comparison, overflow-aware
 * addition, zero-guarded division, clamping, rounding, range checks, degree-based trigonometry and
 * random picks. Most members are extension methods and keep no state. Several build on others: the
 * list and array random pickers draw indices from the int Random overload, SafeDivideFloat/Double
 * use IsEqual to detect a zero divisor, the SafeAdd methods test with their matching overflow
 * checks, and the int MinMax widens to the long version.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    // 数据类型转换
    public static class MathUtils
    {
        public const short ShortInvalid = -1;
        public const int IntOne = 1;
        public const int IntInvalid = -1;
        public const int IntMaxValue = int.MaxValue;
        public const int IntZero = 0;
        public const int IntTen = 10;
        public const long IntThousand = 1000L;
        public const uint UIntInvalid = uint.MaxValue;
        public const uint UIntZero = 0;
        public const long LongInvalid = -1L;
        public const long LongZero = 0L;
        public const ulong ULongInvalid = ulong.MaxValue;
        public const ulong ULongZero = 0;
        public const float FloatOne = 1;
        public const float FloatMinusOne = -1;
        public const float FloatInvalid = -1;
        public const float FloatZero = 0;
        public const float FloatHalf = 0.5f;
        public const float FloatOnePercent = 0.01f;
        public const float FloatOneQianPercent = 0.001f;
        public const float FloatOneWanPercent = 0.0001f;
        public const double DoubleInvalid = -1d;
        public const double DoubleZero = 0d;
        public const int True = 1;
        public const int False = 0;

        /// <summary>
        /// A megabyte is 1024 * 1024 bytes, so BytesPerMb is 1048576 and the Per-Byte/Per-Kb floats
        /// are the matching reciprocals, such as 1/1024.
        /// </summary>
        public const long BytesPerKb = 1024L;
        public const long KbPerMb = 1024L;
        public const long BytesPerMb = 1048576L;
        public const float KbPerByte = 0.0009765625f;
        public const float MbPerKb = 0.0009765625f;
        public const float MbPerByte = 9.536743E-07f;

        public const float CircleDegree = 360; // 圆
        public const float HalfCircleDegree = 180; // 半圆

        /// <summary>
        /// The mask is a bit index, not a bit pattern. For example, src = 6 (binary 110) with mask
        /// 1 gives 1.
        /// </summary>
        public static int GetIntSomeBit(int src, int mask)
        {
            // 比特位从0开始
            return (src >> mask) & 1;
        }

        /// <summary>
        /// Writes the changed value back through ref and also returns it. C# uses only the low 5
        /// bits of an int shift count, so a mask of 33 acts like 1.
        /// </summary>
        public static int SetIntSomeBit(ref int src, int mask, bool flag)
        {
            // 比特位从0开始
            if (!flag) return src &= ~(1 << mask);
            return src |= 1 << mask;
        }

        [IFix.Core.IDTagAttribute(1)]
        public static bool IsEqual(this double sdouble, double ddouble)
        {
            // The test passes only when the difference lies within ±Mathf.Epsilon, the smallest
            // positive float, so values must be nearly identical to count as equal.
            return (sdouble - ddouble <= Mathf.Epsilon) && (sdouble - ddouble >= -Mathf.Epsilon);
        }

        [IFix.Core.IDTagAttribute(0)]
        public static bool IsEqual(this float sfloat, float dfloat)
        {
            return (sfloat - dfloat <= Mathf.Epsilon) && (sfloat -dfloat >= -Mathf.Epsilon);
        }

        public static bool IntToBool(this int value)
        {
            // Only exactly 1 maps to true; 2 or -1 give false.
            return value == IntOne;
        }

        public static int BoolToInt(this bool value)
        {
            return value ? IntOne : IntZero;
        }

        public static float StringToFloat(this string value)
        {
            // Convert.ToSingle parses with the current culture and throws FormatException on text
            // it cannot read.
            return Convert.ToSingle(value);
        }

        /// 生成范围内随机数
        [IFix.Core.IDTagAttribute(1)]
        public static float Random(float min, float max)
        {
            // Unity's float Range can return either bound, min or max.
            return UnityEngine.Random.Range(min, max);
        }
        /// 生成范围内随机数 [ )
        [IFix.Core.IDTagAttribute(0)]
        public static int Random(int min, int max)
        {
            // Unity's int Range excludes max, which is why callers pass Count or Length directly
            // as the upper bound.
            return UnityEngine.Random.Range(min, max);
        }

        /// 返回一个随机元素
        public static T Random<T>(List<T> values)
        {
            if (values == null || values.Count <= 0)
            {
                return default(T);
            }
            return values[Random(IntZero, values.Count)];
        }

        /// 从一个list中随机获得指定数量的元素 添加到另一个list中
        public static List<T> Random<T>(List<T> values, int count)
        {
            // When the request cannot be met, the same list instance comes back, not a copy.
            // Asking for every element returns a copy in random order.
            if (values == null || count <= IntZero || values.Count <= IntZero || values.Count < count)
            {
                return values;
            }
            List<T> newValueList = new List<T>();
            // Works on a copy so that removing picked items leaves the caller's list unchanged.
            // Each removal means no position is picked twice. For example, with [a,b,c] and count
            // 2, the first pick might take b, leaving [a,c] for the second.
            values = new List<T>(values);
            while (newValueList.Count < count)
            {
                int index = Random(IntZero, values.Count);
                newValueList.Add(values[index]);
                values.RemoveAt(index);
            }
            return newValueList;
        }

        // 返回一个随机元素
        public static T Random<T>(params T[] values)
        {
            if (values == null || values.Length == IntZero)
            {
                return default(T);
            }
            return values[Random(0, values.Length)];
        }

        // 在指定小数区间范围内随机数
        [IFix.Core.IDTagAttribute(2)]
        public static float Random(Vector2[] ranges)
        {
            if (ranges == null || ranges.Length == IntZero)
            {
                return 0;
            }
            // First picks one range uniformly, then picks a value inside it. Larger ranges get no
            // extra weight.
            int index = Random(IntZero, ranges.Length);
            return Random(ranges[index].x, ranges[index].y);
        }

        // 判断short型数值相加是否溢出
        public static bool IsShortAddOverflow(this short a, short b)
        {
            // The sum is computed as an int and the cast wraps it. For example, 30000 + 10000 =
            // 40000 becomes -25536.
            short r = (short)(a + b);
            // Overflow is possible only when both operands share a sign, and it shows as the
            // result's sign differing from a's. In the example, a^b >= 0 and a^r < 0, so the
            // result is true.
            return ((a ^ b) >= 0) & ((a ^ r) < 0);
        }

        // 安全加法计算 溢出时返回最大值
        public static short SafeAddShort(this short a, short b)
        {
            // Any detected overflow yields short.MaxValue, whatever the operands' signs.
            if (IsShortAddOverflow(a, b)) return short.MaxValue;
            return (short)(a + b);
        }

        // 判断int型数值相加是否溢出
        public static bool IsIntAddOverflow(this int a, int b)
        {
            // This relies on the sum wrapping instead of throwing, then applies the same sign test
            // as the short version.
            int r = a + b;
            return ((a ^ b) >= 0) & ((a ^ r) < 0);
        }

        // 安全加法计算 溢出时返回最大值
        public static int SafeAddInt(this int a, int b)
        {
            if (IsIntAddOverflow(a, b)) return IntMaxValue;
            return a + b;
        }

        // 判断long型数值相加是否溢出
        public static bool IsLongAddOverflow(this long a, long b)
        {
            long r = a + b;
            return ((a ^ b) >= LongZero) & ((a ^ r) < LongZero);
        }

        // 安全加法计算 溢出时返回最大值
        public static long SafeAddLong(this long a, long b)
        {
            if (IsLongAddOverflow(a, b)) return long.MaxValue;
            return a + b;
        }

        //安全除法计算  除数为0 则为 0
        public static int SafeDivideInt(this int numerator, int denominator)
        {
            return denominator == 0 ? 0 : numerator / denominator;
        }

        public static long SafeDivideLong(this long numerator, long denominator)
        {
            return denominator == 0L ? 0L : numerator / denominator;
        }

        //安全除法计算  除数为0 则为 0
        public static float SafeDivideFloat(this float numerator, float denominator)
        {
            // The divisor counts as zero when IsEqual says it is within ±Mathf.Epsilon of 0.
            return IsEqual(denominator, FloatZero) ? FloatZero : numerator / denominator;
        }

        //安全除法计算  除数为0 则为 0
        public static double SafeDivideDouble(this double numerator, double denominator)
        {
            return IsEqual(denominator, DoubleZero) ? DoubleZero : numerator / denominator;
        }

        // 在指定边界值内
        [IFix.Core.IDTagAttribute(0)]
        public static float MinMax(this float value, float left, float right)
        {
            float min;
            float max;
            // The bounds may come in either order. 5.MinMax(10, 0) uses min 0 and max 10,
            // returning 5, while 15 clamps to 10.
            if (left < right)
            {
                min = left;
                max = right;
            }
            else
            {
                min = right;
                max = left;
            }
            return Math.Min(Math.Max(value, min), max);
        }
        // 在指定边界值内
        [IFix.Core.IDTagAttribute(1)]
        public static long MinMax(this long value, long left, long right)
        {
            long min;
            long max;
            if (left < right)
            {
                min = left;
                max = right;
            }
            else
            {
                min = right;
                max = left;
            }
            if (value < min) value = min;
            if (value > max) value = max;
            return value;
        }

        // 在指定边界值内
        [IFix.Core.IDTagAttribute(2)]
        public static int MinMax(this int value, int left, int right)
        {
            // Widening to long is safe, and the result always lies between two int bounds, so the
            // cast back cannot overflow.
            return (int)MinMax((long)value, (long)left, (long)right);
        }

        // 保持数值精度
        [IFix.Core.IDTagAttribute(0)]
        public static float HoldPrecision(this float value, int precision)
        {
            // The float is widened to double and rounded with Math.Round's default
            // midpoint-to-even rule. Precision must be 0–15 or Math.Round throws.
            return (float)Math.Round(value, precision);
        }

        // 保持Vector2的数值精度
        [IFix.Core.IDTagAttribute(1)]
        public static Vector2 HoldPrecision(this Vector2 value, int precision)
        {
            // Each component is rounded on its own with the float overload.
            return new Vector2(HoldPrecision(value.x, precision), HoldPrecision(value.y, precision));
        }

        // 保持Vector3的数值精度
        [IFix.Core.IDTagAttribute(2)]
        public static Vector3 HoldPrecision(this Vector3 value, int precision)
        {
            return new Vector3(HoldPrecision(value.x, precision), HoldPrecision(value.y, precision), HoldPrecision(value.z, precision));
        }

        // 保持Vector4的数值精度
        [IFix.Core.IDTagAttribute(3)]
        public static Vector4 HoldPrecision(this Vector4 value, int precision)
        {
            return new Vector4(HoldPrecision(value.x, precision), HoldPrecision(value.y, precision), HoldPrecision(value.z, precision), HoldPrecision(value.w, precision));
        }

        // 是否在两值之间
        public static bool IsBetweenTwo(this float value, float leftValue, float rightValue)
        {
            // Values at either bound count as inside, within the IsEqual tolerance.
            if (IsEqual(value, leftValue) || IsEqual(value, rightValue))
            {
                return true;
            }
            // The XOR is true when value is above exactly one bound, so the bounds can come in
            // either order. With value 5 and bounds 10 and 0, the checks give false and true, so
            // it returns true. With 15, both are true, so it returns false.
            return (value - leftValue > FloatZero) ^ (value - rightValue > FloatZero);
        }

        //奇偶判断
        public static bool IsOdd(int n)
        {
            // In two's complement, negative odd numbers also have the low bit set, so -3 is odd.
            return Convert.ToBoolean(n & 1);
        }

        // angle为角度数
        public static float Sin(this float value, float angle)
        {
            // Degrees become radians by multiplying by π/180. For example, 2f.Sin(30) gives about
            // 1.
            double radian = Math.PI * angle / HalfCircleDegree;
            return (float)(value * Math.Sin(radian));
        }

        // angle为角度数
        public static float Cos(this float value, float angle)
        {
            double radian = Math.PI * angle / HalfCircleDegree;
            return (float)(value * Math.Cos(radian));
        }

        // 取得两个坐标所在线段的角度
        public static double AngleOfPoint(this Vector2 startPos, Vector2 endPos)
        {
            // Atan2 returns radians in [-π, π], which are converted to degrees in [-180, 180].
            // From (0,0) to (0,1) the result is 90.
            return (Math.Atan2(endPos.y - startPos.y, endPos.x - startPos.x) * HalfCircleDegree / Math.PI);
        }
    }
}
