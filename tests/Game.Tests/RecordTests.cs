/*
 * Round-trips a game record through PlayerPrefs. One GameRecord fills role, system and account
 * data and saves it. A second GameRecord for the same role id must read every value back,
 * including defaults the first never set. The keys touched are the role id as a string, the
 * account name and SystemSetting. The first two are deleted at the end, and the system entry is
 * put back exactly as it was.
 */
using System.Collections.Generic;
using com.bribevex.Common;
using com.bribevex.Context.Game.Ball;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RecordTests
    {
        private const string SystemKey = "SystemSetting";

        [Fact]
        public void RoleAndSettingsSavedByOneRecordAreReadBackByANewOne()
        {
            // 用一个游戏不会用到的角色Id；系统设置在结束时恢复原样
            const long roleId = 90001;
            string roleKey = roleId.ToString();
            const string account = "test-account-90001";
            // Both the presence and the value are kept, so a key that was absent ends absent
            // rather than set to GetString's default.
            bool hadSystem = PlayerPrefs.HasKey(SystemKey);
            string oldSystem = PlayerPrefs.GetString(SystemKey);
            try
            {
                GameRecord record = new GameRecord();
                record.RoleId = roleId;
                record.Role.Level = 7;
                record.Role.Gold = 1234;
                record.Role.BallDatas = new List<BallData> { new BallData(8, 1.5f, 0.25f, -2.1f), new BallData(16, 0f, 3f, 0.1f) };
                record.Role.TableDatas = new List<TableData> { new TableData(0, false, 100), new TableData(1) };
                record.Role.HaveTableIcon.Add(3);
                record.Role.ChatPrivateDictionary.Add(5L, "hi");
                record.Role.LastTimeTurntable = 1700000000123L;
                // Flipping the current value means the reload can only match by reading the save,
                // not by falling back to a default.
                bool soundOn = !record.System.IsSoundEffectOn;
                record.System.IsSoundEffectOn = soundOn;
                record.System.AccountServerInfoList.Add(3, new SystemSetting.AccountServerData("name", "9"));
                record.Save();
                // 只给账号和密码的保存,此前没读过 Account
                record.SaveAccoundInfo(account, "pw");

                GameRecord reloaded = new GameRecord();
                reloaded.RoleId = roleId;
                RoleSetting role = reloaded.Role;
                // NotSame rules out a shared cached object, so the values below must come from
                // storage.
                Assert.NotSame(record.Role, role);
                Assert.Equal(7, role.Level);
                Assert.Equal(1234, role.Gold);
                Assert.Equal(2, role.BallDatas.Count);
                Assert.Equal(8, role.BallDatas[0].Num);
                Assert.Equal(1.5f, role.BallDatas[0].X);
                Assert.Equal(0.25f, role.BallDatas[0].Y);
                Assert.Equal(-2.1f, role.BallDatas[0].Z);
                Assert.Equal(16, role.BallDatas[1].Num);
                Assert.Equal(0.1f, role.BallDatas[1].Z);
                Assert.Equal(2, role.TableDatas.Count);
                Assert.True(role.TableDatas[0].Finished());
                Assert.True(role.TableDatas[1].IsLocked());
                // 3 was added here, yet the list reads back as {0, 3}, so 0 is there without being
                // added.
                Assert.Equal(new List<int> { 0, 3 }, role.HaveTableIcon);
                Assert.Equal("hi", role.ChatPrivateDictionary[5L]);
                Assert.Equal(1700000000123L, role.LastTimeTurntable);
                // ServerId was never set, so -1 is what a reload yields. IsShakeEffectOn is
                // likewise untouched and expected true.
                Assert.Equal(-1, role.ServerId);
                Assert.Equal(soundOn, reloaded.System.IsSoundEffectOn);
                Assert.True(reloaded.System.IsShakeEffectOn);
                Assert.Equal("9", reloaded.System.AccountServerInfoList[3].RoleLevel);
                Assert.Equal("pw", reloaded.Account.LastPassword);
            }
            finally
            {
                PlayerPrefs.DeleteKey(roleKey);
                PlayerPrefs.DeleteKey(account);
                if (hadSystem)
                {
                    PlayerPrefs.SetString(SystemKey, oldSystem);
                }
                else
                {
                    PlayerPrefs.DeleteKey(SystemKey);
                }
            }
        }
    }
}
