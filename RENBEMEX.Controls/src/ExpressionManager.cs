/*
 * Keeps rule expressions grouped under a key and, for a grid cell, returns the actions of every
 * applicable expression whose conditions hold on that cell's row. AddExpression files each
 * expression under its own "MW_" name or under the shared "ROW" key. GenerateActions picks the
 * list for the cell's column and tests each condition against the row's current cell values. It
 * then joins the per-condition results with GetExpressionResult. Both methods share the public
 * table, so expressions must be added before actions are generated.
 */
using System;
using System.Collections;
using System.Resources;


namespace RENBEMEX.Controls
{
	public class ExpressionManager
	{
		/// <summary>
		/// Maps a key to an ArrayList of Expression objects in the order they were added; keys are
		/// either names starting with "MW_" or the single key "ROW".
		/// </summary>
		public Hashtable htExpressions	= new Hashtable(10);
		private FlexGrid	dataGrid	= null;

		public ExpressionManager(FlexGrid dataGrid)
		{
			this.dataGrid		= dataGrid;
		}

		public void	AddExpression(Expression expression)
		{
			ArrayList	arrExpre	= null;

			// A name without the "MW_" prefix is overwritten on the expression itself, so every
			// such expression shares one list; for example "Status" becomes "ROW".
			if(!expression.Name.StartsWith("MW_"))
                expression.Name     = "ROW";

			if(htExpressions.Contains(expression.Name))
			{
				arrExpre	= (ArrayList)htExpressions[expression.Name];
			}
			else
			{
				arrExpre				= new ArrayList();
				htExpressions[expression.Name]	= arrExpre;
			}

			arrExpre.Add(expression);
		}

		public ArrayList	GenerateActions(int row, int col, object colVal)
		{
			// With no data bound the caller gets null rather than an empty list, and must tell the
			// two apart.
			if(dataGrid.DataSource == null)
				return null;

			ArrayList	arrActions	= new ArrayList(10);
			ArrayList	arrExpre	= new ArrayList(10);

			// When fixed rows exist, row 0 is treated as the header and yields no actions.
			if(dataGrid.Grid.Rows.Fixed > 0)
			{
				if(row == 0)
				{
					return arrActions;
				}
			}
			string	colName		= dataGrid._flex.Cols[col].Name;

			// A column-specific list wins: for column "Price", "MW_Price" is used if present,
			// otherwise the shared "ROW" list, otherwise nothing.
			if(!htExpressions.Contains("MW_" + colName))
			{
				if(!htExpressions.Contains("ROW"))
					return arrActions;
				else
					colName		= "ROW";
			}
			else
				colName	= "MW_" + colName;

			arrExpre	= (ArrayList)htExpressions[colName];

			for(int j=0; j < arrExpre.Count; j++)
			{
				Expression	expression	= (Expression)arrExpre[j];

				// An expression with no actions ends the scan, so expressions after it in the list
				// are not tested.
				if(expression.GetActions().Count == 0)
				{
					return arrActions;
				}

				// Each slot starts false and is set true only when its condition matches; a
				// comparison or expression type not handled below leaves it false.
				bool[]	result		= new bool[expression.columnValues.Length];

				for(int i=0; i < expression.columnNames.Length; i++)
				{
					// On a group node row the method returns at once with whatever earlier
					// expressions already added.
					if(dataGrid._flex.Rows[row].IsNode)
					{
						return arrActions;
					}

					object testValue	= expression.columnValues[i];
					string colName2		= expression.columnNames[i];
					
					if(dataGrid._flex.Cols[colName2] == null)
					{
						return arrActions;
					}

					int	index		= dataGrid._flex.Cols[colName2].Index;

					if(index >= 0)
					{
						// Each condition reads its own column on the same row, not the clicked
						// cell, and the colVal argument is replaced here; a null cell ends the
						// method with the actions collected so far.
						object obj = dataGrid._flex.GetData(row, index);
						if( obj != null)
							colVal = obj;
						else
						{
							colVal = string.Empty;
							return arrActions;
						}

						switch(expression.comparisionType)
						{
							case ComparisionType.AlphaNumeric :

								switch(expression.expressionType)
								{
									case ExpressionType.EqualTo :

										// Only the test value is trimmed, so a cell with trailing
										// spaces is not equal; Like is a prefix test and Having a
										// substring test, both case-sensitive.
										if(colVal.ToString().Equals(testValue.ToString().Trim()))
										{
											result[i]	= true;
										}

										break;

									case ExpressionType.Like :

										if(colVal.ToString().StartsWith(testValue.ToString().Trim()))
										{
											result[i]	= true;
										}

										break;

									case ExpressionType.Having :

										if(colVal.ToString().IndexOf(testValue.ToString().Trim()) > -1)
										{
											result[i]	= true;
										}

										break;
								}

								break;

							case ComparisionType.Numeric :
							{
								// An empty cell counts as 0. Fractions are compared as they are;
								// text that is not a number throws out of this method.
								if(colVal.ToString().Length == 0)
								{
									colVal	= "0";
								}
								decimal	colValNumber	= System.Convert.ToDecimal(colVal);
								decimal	textValNumber	= System.Decimal.Parse(testValue.ToString().Trim());

								switch(expression.expressionType)
								{
									case ExpressionType.EqualTo :

										if(colValNumber == textValNumber)
										{
											result[i]	= true;
										}
										break;

									case ExpressionType.LessThan :

										if(colValNumber < textValNumber)
										{
											result[i]	= true;
										}
										break;

									case ExpressionType.LessThanAndEqualTo :

										if(colValNumber <= textValNumber)
										{
											result[i]	= true;
										}
										break;

									case ExpressionType.MoreThan :

										if(colValNumber > textValNumber)
										{
											result[i]	= true;
										}

										break;

									case ExpressionType.MoreThanAndEqualTo :

										if(colValNumber >= textValNumber)
										{
											result[i]	= true;
										}
										break;
								}
							
								break;
							}

							case ComparisionType.Object :

								switch(expression.expressionType)
								{
									case ExpressionType.EqualTo :

										// Uses the cell object's own Equals against the untrimmed
										// test value, so a boxed int 5 does not equal the string
										// "5".
										if(colVal.Equals(testValue))
										{
											result[i]	= true;
										}
										break;
								}
							
								break;
						}

					}
				}

				// GetExpressionResult joins the condition results using expression.expressions,
				// reading operators[i-1] for each condition after the first.
				if(GetExpressionResult(result, expression.expressions))
				{
					// Every action of a matching expression is appended in the enumeration order
					// of GetActions, so results from several expressions in the list accumulate.
					IDictionaryEnumerator	iEnum	= expression.GetActions().GetEnumerator();

					while(iEnum.MoveNext())
					{
						DictionaryEntry		de		= (DictionaryEntry)iEnum.Current;
						Action	action	= (Action)de.Value;

						arrActions.Add(action);
					}
				}
			}

			return arrActions;
		}

		/// <summary>
		/// An empty array gives true. Results are combined from left to right, each operator joining
		/// the value so far with the next result: [false, true, true] with [And, And] gives false. An
		/// operator other than And or Or keeps the previous value.
		/// </summary>
		public static bool	GetExpressionResult(bool[] exprResults, Condition[] operators)
		{
			bool	retValue	= exprResults.Length == 0 || exprResults[0];

			if(exprResults.Length == 1)
			{
				return exprResults[0];
			}

			// Example: [true, false, true] with [And, Or] gives true && false = false, then false
			// || true = true; operators needs an entry for each result after the first.
			for(int i=1; i < exprResults.Length; i++)
			{
				if(operators[i-1] == Condition.And)
				{
					retValue	= retValue && exprResults[i];
				}
				else if(operators[i-1] == Condition.Or)
				{
					retValue	= retValue || exprResults[i];
				}
			}

			return (retValue);
		}
	}
}
