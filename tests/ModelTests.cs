/*
 * Checks that the model classes match their JSON shape through Newtonsoft.Json. Sign-in and
 * migration replies are read into User, MigrateResult and ExcuteResult, and the transfer-plan
 * types are written and read back under their exact property names. The field-count statistics
 * types carry statTime as Unix milliseconds through a converter. Each test builds its own objects,
 * so the tests share no state and can run in any order.
 */
using migrate_storm_stone.model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using Xunit;

namespace migrate_storm_stone.tests
{
    public class ModelTests
    {
        [Fact]
        public void SignInReplyReadsIntoUser()
        {
            var user = JsonConvert.DeserializeObject<User>(
                "{\"success\":true,\"message\":\"ok\",\"userId\":\"u1\",\"shortName\":\"li\",\"nickname\":\"Li\"," +
                "\"oid\":\"o1\",\"role\":2,\"roken\":\"t1\",\"icon\":\"i.png\"}");

            Assert.True(user.success);
            Assert.Equal("ok", user.message);
            // Comparing two arrays checks the six string fields element by element, so a failure
            // shows which position differs.
            Assert.Equal(new[] { "u1", "li", "Li", "o1", "t1", "i.png" },
                new[] { user.userId, user.shortName, user.nickname, user.oid, user.roken, user.icon });
            Assert.Equal(2, user.role);
        }

        [Fact]
        public void MigrationRepliesReadResultAndLog()
        {
            var result = JsonConvert.DeserializeObject<MigrateResult>(
                "{\"success\":true,\"message\":\"done\",\"count\":3,\"LogText\":[\"a\",\"b\"]}");
            var excute = JsonConvert.DeserializeObject<ExcuteResult>("{\"success\":false,\"message\":\"no table\"}");

            Assert.True(result.success);
            Assert.Equal("done", result.message);
            Assert.Equal(3, result.count);
            // The capitalized LogText key matches the LogText property, and the list keeps the
            // order of the JSON array.
            Assert.Equal(new List<string> { "a", "b" }, result.LogText);
            Assert.False(excute.success);
            Assert.Equal("no table", excute.message);
        }

        [Fact]
        public void TransferPlanKeepsWireNames()
        {
            // Task resolves to the model type here because System.Threading.Tasks is not imported.
            var task = new Task { from_connection_name = "src", fromTable = "a", selectWhere = "id>1", selectCount = 5,
                to_connection_name = "dst", toTable = "b", code = "c1", group_code = "g1" };
            var group = new DataGroup { cb_user = "u1", cb_status = "1", dl_status = "0", group_code = "g1", count = 5 };
            var table = new TableInformation { id = 7, tableName = "a", connectionName = "src", count = 9,
                comment = "c", yearMonth = "202601", userId = "u1", nickname = "Li" };

            var taskJson = JsonConvert.SerializeObject(task);
            var groupJson = JsonConvert.SerializeObject(group);
            var tableJson = JsonConvert.SerializeObject(table);

            Assert.Contains("\"from_connection_name\":\"src\"", taskJson);
            Assert.Contains("\"group_code\":\"g1\"", taskJson);
            Assert.Contains("\"cb_user\":\"u1\"", groupJson);
            Assert.Contains("\"yearMonth\":\"202601\"", tableJson);
            // Reading each JSON back and writing it again must give identical text, so every
            // property survives the round trip under the same name and value.
            Assert.Equal(taskJson, JsonConvert.SerializeObject(JsonConvert.DeserializeObject<Task>(taskJson)));
            Assert.Equal(groupJson, JsonConvert.SerializeObject(JsonConvert.DeserializeObject<DataGroup>(groupJson)));
            Assert.Equal(tableJson, JsonConvert.SerializeObject(JsonConvert.DeserializeObject<TableInformation>(tableJson)));
        }

        [Fact]
        public void FieldCountStatisticsReadAndWriteMilliseconds()
        {
            var task = JsonConvert.DeserializeObject<StormStatFieldCountTask>(
                "{\"id\":4,\"tableName\":\"a\",\"inputFields\":\"city\",\"statTime\":86400500}");
            var results = JsonConvert.DeserializeObject<List<StormStatFieldCountResult>>(
                "[{\"key\":\"Beijing\",\"value\":12},{\"key\":\"Wuhan\",\"value\":3}]");

            Assert.Equal(4, task.id);
            Assert.Equal("city", task.inputFields);
            // 86400500 ms is one day and 500 ms after the epoch. The expected value is eight hours
            // past 1970-01-02 00:00 and has no milliseconds, so the read drops the 500 ms
            // remainder.
            Assert.Equal(new DateTime(1970, 1, 2, 8, 0, 0), task.statTime);
            // Writing that value back yields 86400000, not the original 86400500.
            Assert.Equal(86400000L, (long)JObject.Parse(JsonConvert.SerializeObject(task))["statTime"]);
            Assert.Equal(new[] { "Beijing", "Wuhan" }, new[] { results[0].key, results[1].key });
            Assert.Equal(new[] { 12, 3 }, new[] { results[0].value, results[1].value });
        }

        [Fact]
        public void ConverterRefusesOtherTokensAndValues()
        {
            // Assert.Throws requires exactly System.Exception, not a subclass, and the message
            // must name the String token found where an integer was expected.
            var notInteger = Assert.Throws<Exception>(() =>
                JsonConvert.DeserializeObject<StormStatFieldCountTask>("{\"statTime\":\"x\"}"));
            Assert.Contains("String", notInteger.Message);

            var before1970 = new StormStatFieldCountTask { statTime = new DateTime(1960, 5, 1) };
            // A date before 1970 is written as 0 rather than as a negative count.
            Assert.Equal(0L, (long)JObject.Parse(JsonConvert.SerializeObject(before1970))["statTime"]);

            // The converter also refuses to write a DateTimeOffset value.
            Assert.Throws<Exception>(() => JsonConvert.SerializeObject(DateTimeOffset.Now, new UnixDateTimeConverter()));
        }
    }
}
