/*
 * Checks the shared helpers on fixed inputs: MathUtils picking, clamping and adding, and
 * SystemTimeManager choosing the next daily time.
 */
using System;
using System.Collections.Generic;
using com.bribevex.Common;
using Xunit;

namespace Game.Tests
{
    // 通用工具:数学、时间
    public class CommonTests
    {
        [Fact]
        public void MathUtilsPicksWithoutTouchingTheListAndClampsExactly()
        {
            var values = new List<int> { 1, 2, 3, 4 };

            Assert.Equal(2, MathUtils.Random(values, 2).Count);
            Assert.Equal(new List<int> { 1, 2, 3, 4 }, values);
            // 30000 + 30000 = 60000 is more than short.MaxValue (32767), so the sum is clamped to
            // 32767.
            Assert.Equal(short.MaxValue, ((short)30000).SafeAddShort(30000));
            Assert.Equal(123456789, 123456789.MinMax(0, int.MaxValue));
        }

        [Fact]
        public void NearestTimeIsTheNextOneNotYetReachedToday()
        {
            var time = new SystemTimeManager();
            // With server time at noon today, 8:00 has already passed, so 15:00 is the nearest.
            time.ServerTime = SystemTimeManager.ConvertDateTimeToUTC(DateTime.Today.AddHours(12));

            Assert.Equal(TimeSpan.FromHours(15), time.GetNearestTime(new List<TimeSpan> { TimeSpan.FromHours(8), TimeSpan.FromHours(15) }));
        }
    }
}
