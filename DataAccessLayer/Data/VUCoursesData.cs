/*
 * Supplies a fixed catalogue of courses as an in-memory list, with no database, file or network
 * access. A single static method builds the whole catalogue from literal values each time it is
 * called. The catalogue is grouped by category, and each item repeats its own category title and
 * code. Nothing is cached or shared between calls, so there is no state to set up and no call
 * order to respect.
 */
using System.Collections.Generic;
using AppBussinessEntities.Model;

namespace DataAccessLayer.Data
{
    /// <summary>
    /// Holds no fields, so the only data it offers is the literal catalogue built inside its one
    /// method. To add, rename or move a course, edit the initializer below.
    /// </summary>
    public static class VUCoursesData
    {
        /// <summary>
        /// Builds a new list and new CourseItem objects on every call, so a caller that sorts,
        /// filters or edits its result does not change what the next caller gets. The result is
        /// never null and never empty. Rebuilding on each call also means each call allocates the
        /// full catalogue again. Callers that read it often may want to keep one copy themselves.
        /// </summary>
        public static List<CourseItem> GetCourseList()
        {
            return new List<CourseItem>
            {
                // Accounting, Banking & Finance (ABF)
                new CourseItem() { Title = "Fundamentals of Auditing", Code = "ACC311", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Business Finance", Code = "ACC501", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Banking Laws & Practices", Code = "BNK601", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Consumer Banking", Code = "BNK603", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Advanced Financial Accounting", Code = "FIN611", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Financial Statement Analysis", Code = "FIN621", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Corporate Finance", Code = "FIN622", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Taxation Management", Code = "FIN623", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Credit & Risk Management", Code = "FIN625", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Investment Analysis & Portfolio Management", Code = "FIN630", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Financial Accounting", Code = "MGT101", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Financial Management", Code = "MGT201", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Financial Accounting II", Code = "MGT401", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Cost & Management Accounting", Code = "MGT402", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Managerial Accounting", Code = "MGT404", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Money & Banking", Code = "MGT411", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Management of Financial Institutions", Code = "MGT604", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Management of Financial Institutions", Code = "BNK604", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },
                new CourseItem() { Title = "Advanced Cost and Management Accounting", Code = "MGT705", CategoryTitle = "Accounting, Banking & Finance", CategoryCode = "ABF" },

                // Computer Science / Information Technology (CS)
                new CourseItem() { Code = "CS201", Title = "Introduction to Programming", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS301", Title = "Data Structures", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS302", Title = "Digital Logic Design", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS304", Title = "Object Oriented Programming", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS401", Title = "Computer Architecture and Assembly Language Programming", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS402", Title = "Theory of Automata", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS403", Title = "Database Management Systems", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS408", Title = "Human Computer Interaction", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS410", Title = "Visual Programming", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS411", Title = "Visual Programming", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS501", Title = "Advance Computer Architecture", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS502", Title = "Fundamentals of Algorithms", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS504", Title = "Software Engineering - I", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS506", Title = "Web Design and Development", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS507", Title = "Information Systems", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS508", Title = "Modern Programming Languages", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS601", Title = "Data Communication", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS602", Title = "Computer Graphics", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS604", Title = "Operating Systems", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS605", Title = "Software EngineeringII", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS606", Title = "Compiler Construction", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS607", Title = "Artificial Intelligence", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS609", Title = "System Programming", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS610", Title = "Computer Network", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS614", Title = "Data Warehousing", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS615", Title = "Software Project Management", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS701", Title = "Theory of Computation", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS702", Title = "Advanced Algorithms Analysis and Design", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS703", Title = "Advanced Operating Systems", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS704", Title = "Advanced Computer Architecture-II", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS706", Title = "Software Quality Assurance", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS707", Title = "Network Security", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS708", Title = "Software Requirement Engineering", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS709", Title = "Formal Methods for Software Engineering", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS710", Title = "Mobile and Pervasive Computing", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS711", Title = "Software Design", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS712", Title = "Distributed DBMS", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS713", Title = "Object Oriented DBMS", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS716", Title = "Advanced Computer Networks", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS718", Title = "Wireless Networks", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS721", Title = "Network Performance Evaluation", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS723", Title = "Probability and Stochastic Processes", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS724", Title = "Software Process Improvement", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "CS726", Title = "Information Retrieval Techniques", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },
                new CourseItem() { Code = "IT430", Title = "E-Commerce", CategoryTitle = "Computer Science/Information Technology", CategoryCode = "CS" },

                // Economics (ECO)
                new CourseItem() { Code = "ECO401", Title = "Economics", CategoryTitle = "Economics", CategoryCode = "ECO" },
                new CourseItem() { Code = "ECO402", Title = "Microeconomics", CategoryTitle = "Economics", CategoryCode = "ECO" },
                new CourseItem() { Code = "ECO403", Title = "Macroeconomics", CategoryTitle = "Economics", CategoryCode = "ECO" },
                new CourseItem() { Code = "ECO404", Title = "Managerial Economics", CategoryTitle = "Economics", CategoryCode = "ECO" },
                new CourseItem() { Code = "ECO501", Title = "Development Economics", CategoryTitle = "Economics", CategoryCode = "ECO" },
                new CourseItem() { Code = "ECO601", Title = "Business Econometrics", CategoryTitle = "Economics", CategoryCode = "ECO" },

                // English (ENG)
                new CourseItem() { Code = "ENG001", Title = "Elementary English", CategoryTitle = "English", CategoryCode = "ENG" },
                new CourseItem() { Code = "ENG101", Title = "English Comprehension", CategoryTitle = "English", CategoryCode = "ENG" },
                new CourseItem() { Code = "ENG201", Title = "Business and Technical English Writing", CategoryTitle = "English", CategoryCode = "ENG" },
                new CourseItem() { Code = "ENG301", Title = "Business Communication", CategoryTitle = "English", CategoryCode = "ENG" },

                // Humanities Distribution (HDT)
                new CourseItem() { Code = "EDU101", Title = "Foundations of Education", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "EDU201", Title = "Learning Theories", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "EDU301", Title = "General Methods of Teaching", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "EDU303", Title = "Child Development", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "EDU305", Title = "Classroom Management", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "EDU405", Title = "Classroom Assessment", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "EDU411", Title = "Teaching of Urdu", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "EDU654", Title = "Addressing problems of learning through technology and pedagogy", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "ETH202", Title = "Ethics (for Non-Muslims)", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "GSC101", Title = "General Science", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "GSC201", Title = "Teaching of General Science", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "ISL201", Title = "Islamic Studies", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "PAK301", Title = "Pakistan Studies", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "PAK302", Title = "Pakistan Studies", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },
                new CourseItem() { Code = "URD101", Title = "Urdu", CategoryTitle = "Humanities Distribution", CategoryCode = "HDT" },

                // Law (LAW)
                new CourseItem() { Code = "MGT611", Title = "Business & Labor Law", CategoryTitle = "Law", CategoryCode = "LAW" },
                new CourseItem() { Code = "MGT612", Title = "Corporate Law", CategoryTitle = "Law", CategoryCode = "LAW" },
                new CourseItem() { Code = "PSC401", Title = "Public International Law", CategoryTitle = "Law", CategoryCode = "LAW" },

                // Management (MGM)
                new CourseItem() { Code = "HRM617", Title = "Training and Development", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "HRM624", Title = "Conflict Managementt", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "HRM627", Title = "Human Resource Developmentt", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "HRM713", Title = "Performance Managementt", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT611", Title = "Human Relations", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "HRM611", Title = "Human Relations", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT622", Title = "Management Skills", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT623", Title = "Leadership & Team Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "HRM623", Title = "Leadership & Team Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT625", Title = "Change Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT627", Title = "Project Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT628", Title = "Organizational Development", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "HRM628", Title = "Organizational Development", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT629", Title = "Crisis Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT630", Title = "Knowledge Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT727", Title = "Project Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT111", Title = "Introduction to Public Administration", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT211", Title = "Introduction To Business", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT501", Title = "Human Resource Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT502", Title = "Organizational Behaviour", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT503", Title = "Principles of Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT504", Title = "Organization Theory & Design", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT510", Title = "Total Quality Management (alt. code=MGMT510)", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGMT510", Title = "Total Quality Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT520", Title = "International Business", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT601", Title = "SME Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT602", Title = "Entrepreneurship", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT603", Title = "Strategic Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT610", Title = "Business Ethics", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "MGT613", Title = "Production / Operations Management", CategoryTitle = "Management", CategoryCode = "MGM" },
                new CourseItem() { Code = "PSC201", Title = "International Relations", CategoryTitle = "Management", CategoryCode = "MGM" },

                // Marketing (MKT)
                new CourseItem() { Code = "MGT301", Title = "Principles of Marketing", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT501", Title = "Marketing Management", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT530", Title = "Consumer Behaviour", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT610", Title = "Customer Relationship Management", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT611", Title = "Marketing Research", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT621", Title = "Advertising & Promotion", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT624", Title = "Brand Management", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT625", Title = "Services Marketing", CategoryTitle = "Marketing", CategoryCode = "MKT" },
                new CourseItem() { Code = "MKT630", Title = "International Marketing", CategoryTitle = "Marketing", CategoryCode = "MKT" },

                // Mass Communication (MCM)
                new CourseItem() { Code = "MCM101", Title = "Introduction to Mass Communication", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM301", Title = "Communication skills", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM304", Title = "Mass Media in Pakistan", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM310", Title = "Journalistic Writing", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM311", Title = "Reporting and Sub-Editing", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM401", Title = "Fundamentals of Public Relations", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM404", Title = "Globalization of Media", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM411", Title = "Introduction to Broadcasting", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM501", Title = "Advertising for Print and Electronic Media", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM511", Title = "Theories of Communication", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM514", Title = "Feature & Column Writing", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM515", Title = "Radio News Reporting & Production", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM516", Title = "TV News Reporting & Production", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM604", Title = "International Communication", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },
                new CourseItem() { Code = "MCM610", Title = "Mass Communication Law & Ethics", CategoryTitle = "Mass Communication", CategoryCode = "MCM" },

                // Mathematics (MTH)
                new CourseItem() { Code = "MTH001", Title = "Elementary Mathematics", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH100", Title = "General Mathematics", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH101", Title = "Calculus And Analytical Geometry", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH202", Title = "Discrete Mathematics", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH301", Title = "Calculus II", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH302", Title = "Business Mathematics & Statistics", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH303", Title = "Mathematical Methods", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH401", Title = "Differential Equations", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH501", Title = "Linear Algebra", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH601", Title = "Operations Research", CategoryTitle = "Mathematics", CategoryCode = "MTH" },
                new CourseItem() { Code = "MTH603", Title = "Numerical Analysis", CategoryTitle = "Mathematics", CategoryCode = "MTH" },

                // Physics (PHY)
                new CourseItem() { Code = "PHY101", Title = "Physics", CategoryTitle = "Physics", CategoryCode = "PHY" },
                new CourseItem() { Code = "PHY301", Title = "Circuit Theory", CategoryTitle = "Physics", CategoryCode = "PHY" },

                // Probability & Statistics (STA)
                new CourseItem() { Code = "STA301", Title = "Statistics and Probability", CategoryTitle = "Probability & Statistics", CategoryCode = "STA" },
                new CourseItem() { Code = "STA630", Title = "Research Methods", CategoryTitle = "Probability & Statistics", CategoryCode = "STA" },
                new CourseItem() { Code = "STA730", Title = "Advance Research Methods", CategoryTitle = "Probability & Statistics", CategoryCode = "STA" },

                // Psychology (PSY)
                new CourseItem() { Code = "PSY101", Title = "Introduction to Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY401", Title = "Clinical Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY403", Title = "Social Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY404", Title = "Abnormal Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY405", Title = "Personality Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY406", Title = "Educational Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY407", Title = "Sport Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY408", Title = "Health Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY409", Title = "Positive Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY502", Title = "History & Systems of Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY504", Title = "Cognitive Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY510", Title = "Organizational Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY511", Title = "Environmental Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY512", Title = "Gender Issues in Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY513", Title = "Forensic Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY514", Title = "Consumer Psychology", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY610", Title = "Neurological Bases of Behavior", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY631", Title = "Psychological Testing & Measurements", CategoryTitle = "Psychology", CategoryCode = "PSY" },
                new CourseItem() { Code = "PSY632", Title = "Theory & Practice of Counseling", CategoryTitle = "Psychology", CategoryCode = "PSY" },

                // Sociology (SOC)
                new CourseItem() { Code = "SOC101", Title = "Introduction to Sociology", CategoryTitle = "Sociology", CategoryCode = "SOC" },
                new CourseItem() { Code = "SOC401", Title = "Cultural Anthropology", CategoryTitle = "Sociology", CategoryCode = "SOC" }
            };
        }
    }
}
