/*
 * Integration tests for the training-score DAL, covering plain CRUD, per-trainee aggregates, pass
 * rates, time-result sorting and the batched score SQL builders. Two helpers feed every test.
 * Subject inserts a category and a subject whose unit and order columns steer how results are
 * read. Add stores one score under that subject and returns it so tests can use its ID.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZalbeNo.Common;
using ZalbeNo.IDAL.TRAIN;
using ZalbeNo.Model.OA;
using ZalbeNo.OracleDAL.TRAIN;
using Score = ZalbeNo.Model.TRAIN.T_TRAININGSCORE;

namespace ZalbeNo.OracleDAL.Tests.Train
{
    public class TrainingScoreTests
    {
        private readonly IT_TRAININGSCORE dal = new T_TRAININGSCORE();

        /// <summary>
        /// Inserts one category and one subject under fresh ids, putting unit into UNITOFMEASUREMEN
        /// and the sort order into EXTENDTHREE. Only the subject id is returned.
        /// </summary>
        private static string Subject(string unit, string order, string category)
        {
            string id = Db.NewId(), cat = Db.NewId();
            Db.Run("insert into T_SUBJECTBCATEGORY (ID, NAME) values ('" + cat + "','" + category + "')");
            Db.Run("insert into T_SUBJECT (ID, NAME, CATEGORY_ID, UNITOFMEASUREMEN, EXTENDTHREE) values ('" + id + "','run','" + cat + "','" + unit + "','" + order + "')");
            return id;
        }

        private Score Add(string user, string subject, string result, decimal achievement, string date)
        {
            // USERS_NAME repeats the user id, and TASKID and ORG_ID are fixed. Tests therefore
            // tell their rows apart by user or subject id only.
            var score = new Score { ID = Db.NewId(), USERS_UID = user, USERS_NAME = user, SUBJECTID = subject, SUBJECTNAME = "run " + subject, TASKID = "T", RESULT = result, ACHIEVEMENT = achievement, TRAINIGDATE = date, ORG_ID = "O1" };
            Assert.True(dal.Add(score));
            return score;
        }

        [Fact]
        public void RecordsReadsUpdatesAndDeletesAScore()
        {
            string subject = Subject("1", "DESC", "strength");
            Score first = Add(Db.NewId(), subject, "20", 80, "2026-01-01");
            Score second = Add(Db.NewId(), subject, "25", 90, "2026-01-02");
            Assert.Equal(80m, dal.GetModel(first.ID).ACHIEVEMENT);
            first.ACHIEVEMENT = 85;
            Assert.True(dal.Update(first));
            Assert.Equal(85m, dal.GetModel(first.ID).ACHIEVEMENT);
            Assert.Equal(2, dal.GetRecordCount("SUBJECTID='" + subject + "'"));
            Assert.True(dal.DeleteList("'" + first.ID + "','" + second.ID + "'"));
            // GetModel on a deleted id is expected to return null.
            Assert.Null(dal.GetModel(second.ID));
        }

        [Fact]
        public void AScoreReadAndSavedAgainKeepsItsDate()
        {
            Score score = Add(Db.NewId(), Subject("1", "DESC", "strength"), "20", 80, "2026-06-12 09:00:00");
            // The model read back is saved unchanged, and TRAINIGDATE must come back as the same
            // string with its time part. This holds only if the DAL reads and writes the date in
            // the same format.
            Assert.True(dal.Update(dal.GetModel(score.ID)));
            Assert.Equal("2026-06-12 09:00:00", dal.GetModel(score.ID).TRAINIGDATE);
            Assert.True(dal.Delete(score.ID));
        }

        [Fact]
        public void BestNewestAndAverageOfATraineeOverThreeResults()
        {
            string user = Db.NewId(), subject = Subject("1", "DESC", "strength");
            Add(user, subject, "20", 70, "2026-01-01");
            Add(user, subject, "30", 90, "2026-02-01");
            Add(user, subject, "25", 80, "2026-03-01");
            // GetBestScore gives one row for the trainee, carrying the highest achievement: 90 out
            // of 70, 90 and 80.
            DataTable best = dal.GetBestScore("USERS_UID='" + user + "'");
            Assert.Single(best.Rows);
            Assert.Equal(90m, System.Convert.ToDecimal(best.Rows[0]["ACHIEVEMENT"]));
            // This filter needs the t. alias, unlike GetBestScore's. The newest row is the last
            // one added, with RESULT "25".
            DataTable newest = dal.GetNewestScore("t.USERS_UID='" + user + "'").Tables[0];
            Assert.Single(newest.Rows);
            Assert.Equal("25", newest.Rows[0]["RESULT"]);
            // The average achievement is (70 + 90 + 80) / 3 = 80.
            Assert.Equal(80m, System.Convert.ToDecimal(dal.GetAverageByUsersUid(user).Rows[0]["value"]));
        }

        [Fact]
        public void PassRateCountsPassedAndFailedPerCategory()
        {
            string subject = Subject("1", "DESC", "pull-ups");
            Add(Db.NewId(), subject, "3", 50, "2026-01-01");
            Add(Db.NewId(), subject, "9", 70, "2026-01-01");
            Add(Db.NewId(), subject, "12", 90, "2026-01-01");
            // Each ratenumname is a flag and the category name joined by "_". The scores of 70 and
            // 90 count under "1_pull-ups", and the score of 50 counts under "0_pull-ups".
            var rate = dal.GetPassRate("subjectid='" + subject + "'").Rows.Cast<DataRow>()
                .ToDictionary(r => (string)r["ratenumname"], r => System.Convert.ToInt32(r["ratenum"]));
            Assert.Equal(2, rate["1_pull-ups"]);
            Assert.Equal(1, rate["0_pull-ups"]);
        }

        [Fact]
        public void TimeResultsSortByTheirLengthNotTheirText()
        {
            // Unit "0" with "ASC" order sets up a time subject. Results come in three spellings:
            // minutes and seconds with a colon, with quote marks, and bare seconds.
            string subject = Subject("0", "ASC", "running");
            Add(Db.NewId(), subject, "10:05", 80, "2026-01-01");
            Add(Db.NewId(), subject, "3'25\"", 80, "2026-01-01");
            Add(Db.NewId(), subject, "59", 80, "2026-01-01");
            // Results come back as hh:mm:ss and sorted by length: 59 seconds, then 3:25, then
            // 10:05. Sorted as text, "10:05" would come before "3'25\"" and "59", the reverse
            // order.
            DataTable sorted = dal.GetListSort("t.SUBJECTID='" + subject + "'").Tables[0];
            Assert.Equal(new[] { "00:00:59", "00:03:25", "00:10:05" }, sorted.Rows.Cast<DataRow>().Select(r => (string)r["RESULT"]));
            // The overload that also takes the subject id gives the same shortest time first.
            DataTable bySubject = dal.GetListSort("t.SUBJECTID='" + subject + "'", subject).Tables[0];
            Assert.Equal("00:00:59", bySubject.Rows[0]["RESULT"]);
        }

        [Fact]
        public void ScoreSqlBuildersReplaceATasksScoresInOneTransaction()
        {
            string task = Db.NewId(), subject = Subject("1", "DESC", "strength");
            var score = new Score { ID = Db.NewId(), TASKID = task, SUBJECTID = subject, USERS_UID = "U", ACHIEVEMENT = 60, TRAINIGDATE = "2026-01-01" };
            Assert.True(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDeleteScoreSql(task), dal.getInsertScoreSql(score) }));
            Assert.Equal(1, dal.GetRecordCount("TASKID='" + task + "'"));
            // Inserting the same score twice makes the batch fail. The count stays at 1, which
            // shows the delete in the same batch was undone too, so the batch applies all or
            // nothing.
            Assert.False(MySqlHelper.ExecuteSqlTran(new List<CommonSql> { dal.getDeleteScoreSql(task), dal.getInsertScoreSql(score), dal.getInsertScoreSql(score) }));
            Assert.Equal(1, dal.GetRecordCount("TASKID='" + task + "'"));
        }
    }
}
