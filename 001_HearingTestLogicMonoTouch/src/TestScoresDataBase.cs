using System;
using System.Collections.Generic;
using System.Linq;
using SQLite;

namespace HearingTestLogic_MonoTouch
{
    public class TestScoresDataBase : SQLiteConnection
    {
        public TestScoresDataBase(string path)
            : base(path)
        {
            // The tables are created on every open; sqlite-net leaves existing tables in place, so
            // opening an existing file keeps its rows.
            CreateTable<Test>();
            CreateTable<Score>();
        }
        public IEnumerable<Score> QueryScores(Test test)
        {
            return  Table<Score>().Where(x => x.TestId == test.Id);


        }
        //get the latest score by sorting the query results by time
        public Score QueryLatestScore(Test test)
        {


            // Take(1) with FirstOrDefault gives null when the test has no scores.
            return Table<Score>().Where(x => x.TestId == test.Id).OrderByDescending(x => x.Time).Take(1).FirstOrDefault();
        }
        /// <summary>
        /// Returns a Test object associated with the test Id nubmber
        /// </summary>
        /// <param name="id">Unique test identification number</param>
        public Test QueryTest(int id)
        {
            return Table<Test>().Where(s => s.Id == id).FirstOrDefault();
        }

        /// <summary>
        /// Returns a all the test from the database.
        /// </summary>  
        public IEnumerable<Test> QueryAllTests()
        {
            
            // Tests are sorted newest first before filtering, and the filter keeps that order.
            List<Test> test = (Table<Test>().OrderByDescending(x => x.Time)).ToList();
            //return only finished tests
             Func<int , bool> IsFinished = t => IsTestFinished(t);
             // Each test costs two more queries in IsTestFinished, so listing n tests runs about
             // 2n extra queries.
             return test.Where(x => IsFinished(x.Id));
        }
        /// <summary>
        /// Adds a particular score to the database.
        /// </summary>
        public void AddScore(Score score)
        {
            if (score == null)
            {
                // A null score is still inserted, as a placeholder dated 1950-01-01 with default
                // fields.
                score = new Score() { Time = new DateTime(1950, 01, 01) };
            }
            Insert(score);
        }
        /// <summary>
        /// Adds a particular test to the database.
        /// </summary>
        public void AddTest(Test test)
        {
            if (test == null)
            {
                DateTime time = new DateTime(1950, 01, 01);
                // A null test becomes a placeholder whose title is its own 1950-01-01 time as
                // text.
                test = new Test() { Title = time.ToString(), Time = time };
            }
            Insert(test);
        }
        /// <summary>
        /// Checks if a test is complete
        /// </summary>

        private bool IsTestFinished(int testid)
        {
            var testvar = Table<Test>().Where(x => x.Id == testid).SingleOrDefault();
            //check if the test is null
            if (testvar == null)
            {
                // An id with no matching test counts as finished.
                return true;
            }
            //check if all the score for the test are less than 8 in number
            List<Score> score = (from scor in Table<Score>()
                                where scor.TestId == testid
                                select scor).ToList();
            //return true if there are at least 8 scores in the database otherwise return false
            if (score == null||score.Count < 8)
            {
                // A test counts as finished only with eight or more scores, so seven scores return
                // false.
                return false;
            }
            return true;
        }

    }

}
