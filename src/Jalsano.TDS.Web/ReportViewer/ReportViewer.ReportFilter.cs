/*
 * Row predicates for the report viewer page. Each takes a DataRow and returns true when one or two
 * of its text columns (PARENTBRANCHNAME, QUARTER, FORMNAME, BRANCHNAME) equal the value held by
 * this filter, ignoring case because both sides are uppercased. Most predicates compare against
 * the filter's parentBranchName, quarter, formName and branchName values. The parent-and-branch
 * predicates are the exception: they read the parent value from OwnerPage.ViewState on every call,
 * so they follow the owner page's current state. Each "Only" method has the same body as its plain
 * partner, and the Filter, Check and Extra groups repeat the unsuffixed bodies, so picking one
 * over another does not change which rows match.
 */
using System.Data;
using Jalsano.Framework;

public partial class ReportViewer_ReportViewer : BasePage
{
    private sealed partial class ReportFilter
    {
        /// <summary>
        /// Uppercases both sides with the current culture before comparing. For example, a row
        /// value "North Zone" and a filter value "NORTH zone" both become "NORTH ZONE" and match.
        /// Field&lt;string&gt; returns null for a DBNull cell, so a row with an empty
        /// PARENTBRANCHNAME throws on ToUpper instead of returning false.
        /// </summary>
        public bool MatchParentBranch(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        /// <summary>
        /// Gives the same result as MatchParentBranch for every row.
        /// </summary>
        public bool MatchParentBranchOnly(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        /// <summary>
        /// Matches on the QUARTER column only. A row whose QUARTER is DBNull, or a null quarter
        /// value on the filter, makes the call throw.
        /// </summary>
        public bool MatchQuarter(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchQuarterOnly(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        /// <summary>
        /// Compares FORMNAME against formName. If the row's table has no FORMNAME column, Field
        /// throws an ArgumentException.
        /// </summary>
        public bool MatchFormName(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchFormNameOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        /// <summary>
        /// Both columns must match. Because &amp;&amp; short-circuits, QUARTER is read only when
        /// the form name already matches. A DBNull QUARTER therefore throws only on rows whose form
        /// name matches.
        /// </summary>
        public bool MatchFormNameAndQuarter(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchFormNameAndQuarterOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        /// <summary>
        /// Reads the parent from view state rather than from parentBranchName, so the two values
        /// can differ. The view state value is converted and uppercased on every row. A row matches
        /// only if both its parent and its BRANCHNAME equal the expected values.
        /// </summary>
        public bool MatchParentAndBranch(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchParentAndBranchOnly(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        /// <summary>
        /// Same comparison as MatchParentBranch: an exact, case-insensitive match on
        /// PARENTBRANCHNAME with no trimming. A trailing space in either value prevents a match.
        /// </summary>
        public bool MatchParentBranchFilter(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchParentBranchFilterOnly(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchQuarterFilter(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchQuarterFilterOnly(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchFormNameFilter(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchFormNameFilterOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchFormNameAndQuarterFilter(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchFormNameAndQuarterFilterOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        /// <summary>
        /// Same as MatchParentAndBranch. The parent value comes from
        /// OwnerPage.ViewState["parentBranch"], so a postback that changes that entry changes which
        /// rows match.
        /// </summary>
        public bool MatchParentAndBranchFilter(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchParentAndBranchFilterOnly(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        /// <summary>
        /// Same as MatchParentBranch. Matching is all-or-nothing on the whole value, so a partial
        /// name such as "NORTH" does not match "NORTH ZONE".
        /// </summary>
        public bool MatchParentBranchCheck(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchParentBranchCheckOnly(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchQuarterCheck(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchQuarterCheckOnly(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchFormNameCheck(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchFormNameCheckOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        /// <summary>
        /// Same as MatchFormNameAndQuarter. The row needs both FORMNAME and QUARTER columns, though
        /// QUARTER is read only when the form name already matches.
        /// </summary>
        public bool MatchFormNameAndQuarterCheck(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchFormNameAndQuarterCheckOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        /// <summary>
        /// Same as MatchParentAndBranch. Branch names are compared only together with the parent,
        /// so the same branch name under another parent does not match.
        /// </summary>
        public bool MatchParentAndBranchCheck(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        public bool MatchParentAndBranchCheckOnly(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == Common.ConvertToString(OwnerPage.ViewState["parentBranch"]).ToUpper() && item.Field<string>("BRANCHNAME").ToUpper() == branchName.ToUpper();
        }

        /// <summary>
        /// Same as MatchParentBranch. There is no parent-and-branch predicate in the Extra group.
        /// </summary>
        public bool MatchParentBranchExtra(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchParentBranchExtraOnly(DataRow item)
        {
            return item.Field<string>("PARENTBRANCHNAME").ToUpper() == parentBranchName.ToUpper();
        }

        public bool MatchQuarterExtra(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchQuarterExtraOnly(DataRow item)
        {
            return item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        public bool MatchFormNameExtra(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        public bool MatchFormNameExtraOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper();
        }

        /// <summary>
        /// Same as MatchFormNameAndQuarter. For example, FORMNAME "26q" with QUARTER "q1" matches a
        /// filter holding "26Q" and "Q1".
        /// </summary>
        public bool MatchFormNameAndQuarterExtra(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }

        /// <summary>
        /// Same body as MatchFormNameAndQuarterExtra, so both accept exactly the same rows.
        /// </summary>
        public bool MatchFormNameAndQuarterExtraOnly(DataRow item)
        {
            return item.Field<string>("FORMNAME").ToUpper() == formName.ToUpper() && item.Field<string>("QUARTER").ToUpper() == quarter.ToUpper();
        }
    }
}
