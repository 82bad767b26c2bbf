/*
 * Prepares a call to the up_ObraLioIntegralUpdate stored procedure with seven inputs. These are
 * @RowID, @Integral, @OccurDate, @AskLink, @OccurResion, @IntegralType and @MemberID. The
 * constructor names the procedure and then runs ConfigParameter, which creates each parameter with
 * value DBNull and adds it to m_cmd. The properties are typed wrappers around those parameter
 * values. A caller assigns the ones it needs and then executes through BaseExecute. Anything left
 * unassigned is sent as SQL NULL, and reading its property throws because DBNull cannot be cast to
 * the property type.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_ObraLioIntegralUpdate:BaseExecute {
        public up_ObraLioIntegralUpdate() : base() {
            InitCommand("up_ObraLioIntegralUpdate");
            ConfigParameter();
        }
        /// <summary>
        /// This value selects the row to update, and the remaining properties carry its new values.
        /// </summary>
        public int RowID {
            get { return (int)parameterRowID.Value; }
            set { parameterRowID.Value = value; }
        }
        /// <summary>
        /// Int maps to a 32-bit value, so any C# int fits without loss.
        /// </summary>
        public int Integral {
            get { return (int)parameterIntegral.Value; }
            set { parameterIntegral.Value = value; }
        }
        /// <summary>
        /// SqlDbType.DateTime only holds dates from the year 1753 onward. A value such as
        /// DateTime.MinValue is therefore rejected when the command runs, not when it is assigned
        /// here.
        /// </summary>
        public DateTime OccurDate {
            get { return (DateTime)parameterOccurDate.Value; }
            set { parameterOccurDate.Value = value; }
        }
        public int AskLink {
            get { return (int)parameterAskLink.Value; }
            set { parameterAskLink.Value = value; }
        }
        /// <summary>
        /// Text longer than 1000 characters is truncated to 1000 when sent.
        /// </summary>
        public string OccurResion {
            get { return (string)parameterOccurResion.Value; }
            set { parameterOccurResion.Value = value; }
        }
        /// <summary>
        /// This is sent as a plain integer; nothing here checks it against any existing integral
        /// type.
        /// </summary>
        public int IntegralType {
            get { return (int)parameterIntegralType.Value; }
            set { parameterIntegralType.Value = value; }
        }
        public int MemberID {
            get { return (int)parameterMemberID.Value; }
            set { parameterMemberID.Value = value; }
        }
        /// <summary>
        /// Adds to m_cmd.Parameters, so it depends on InitCommand having run first, as the
        /// constructor ensures.
        /// </summary>
        public void ConfigParameter() {
            this.parameterRowID = new SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = SqlDbType.Int;
            this.parameterRowID.Size = 4;
            this.parameterRowID.Direction = ParameterDirection.Input;
            this.parameterRowID.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRowID);
            this.parameterIntegral = new SqlParameter();
            this.parameterIntegral.ParameterName = "@Integral";
            this.parameterIntegral.SqlDbType = SqlDbType.Int;
            this.parameterIntegral.Size = 4;
            this.parameterIntegral.Direction = ParameterDirection.Input;
            this.parameterIntegral.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIntegral);
            this.parameterOccurDate = new SqlParameter();
            this.parameterOccurDate.ParameterName = "@OccurDate";
            this.parameterOccurDate.SqlDbType = SqlDbType.DateTime;
            // For a fixed-size type like DateTime the value's own type sets its width, so this
            // size does not narrow the date.
            this.parameterOccurDate.Size = 16;
            this.parameterOccurDate.Direction = ParameterDirection.Input;
            this.parameterOccurDate.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterOccurDate);
            this.parameterAskLink = new SqlParameter();
            this.parameterAskLink.ParameterName = "@AskLink";
            this.parameterAskLink.SqlDbType = SqlDbType.Int;
            this.parameterAskLink.Size = 4;
            this.parameterAskLink.Direction = ParameterDirection.Input;
            this.parameterAskLink.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterAskLink);
            this.parameterOccurResion = new SqlParameter();
            this.parameterOccurResion.ParameterName = "@OccurResion";
            this.parameterOccurResion.SqlDbType = SqlDbType.VarChar;
            // Sets the 1000-character limit that the OccurResion property relies on.
            this.parameterOccurResion.Size = 1000;
            this.parameterOccurResion.Direction = ParameterDirection.Input;
            this.parameterOccurResion.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterOccurResion);
            this.parameterIntegralType = new SqlParameter();
            this.parameterIntegralType.ParameterName = "@IntegralType";
            this.parameterIntegralType.SqlDbType = SqlDbType.Int;
            this.parameterIntegralType.Size = 4;
            this.parameterIntegralType.Direction = ParameterDirection.Input;
            this.parameterIntegralType.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIntegralType);
            this.parameterMemberID = new SqlParameter();
            this.parameterMemberID.ParameterName = "@MemberID";
            this.parameterMemberID.SqlDbType = SqlDbType.Int;
            this.parameterMemberID.Size = 4;
            this.parameterMemberID.Direction = ParameterDirection.Input;
            this.parameterMemberID.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterMemberID);
        }
        private SqlParameter parameterRowID;
        private SqlParameter parameterIntegral;
        private SqlParameter parameterOccurDate;
        private SqlParameter parameterAskLink;
        private SqlParameter parameterOccurResion;
        private SqlParameter parameterIntegralType;
        private SqlParameter parameterMemberID;
    }
}
