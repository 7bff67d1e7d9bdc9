/*
 * Sets a document line's Unidades from its UnidadesConversion in one of three ways: copied as is,
 * scaled by a fixed factor, or computed from a text formula whose variable names are replaced with
 * values. A formula becomes plain arithmetic through text substitution and is evaluated with
 * DataTable.Compute. Errors do not throw: a failed substitution gives an empty string, a failed
 * evaluation gives 0, and a validity check gives false. GetVariablesFromText and
 * IsValidExpression(string) let a formula be checked before any values are known.
 */
using Almacen.Models;
using Almacen.Models.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Almacen.Services.UnidadMedida
{
	public class UnidadMedidaConversionService : IUnidadMedidaConversionService
	{
		private Regex _regexVariables;

		public UnidadMedidaConversionService()
		{
			// Matches whole runs of letters, including the accented range and ü, as candidate
			// variable names. Digits and operators split the runs, so "Largo*Ancho/2" yields Largo
			// and Ancho.
			this._regexVariables = new Regex(@"\b[a-zA-ZÁ-Úá-úü]+\b", RegexOptions.Compiled | RegexOptions.IgnoreCase);
		}
		
		public async Task RealizarUnidadMedidaConversion(IEntidadDocumentoDetalleUnidadMedida detalleDocumento, IEnumerable<IVariableValorConversion> variableValorConversiones, IUnidadMedidaConversion unidadMedidaConversion)
		{
			await Task.Run(() =>
			{
				// es la misma UM del artículo
				if (detalleDocumento.IdUnidadMedida == detalleDocumento.IdUnidadMedidaConversion)
				{
					detalleDocumento.Unidades = detalleDocumento.UnidadesConversion.GetValueOrDefault();
					variableValorConversiones = new List<IVariableValorConversion>();
				}
				else
				{
					if (!unidadMedidaConversion.TieneFormulaConversion.GetValueOrDefault())
					{
						// El cantidad unidad no es la misma lo ponemos con el factor de conversión
						detalleDocumento.Unidades = (detalleDocumento.UnidadesConversion.GetValueOrDefault() * unidadMedidaConversion.Factor);
						variableValorConversiones = new List<IVariableValorConversion>();
					}
					else
					{
						detalleDocumento.Unidades = GetCantidadFromFormula(variableValorConversiones, unidadMedidaConversion.FormulaConversion);
					}
				}
			});
		}

		public decimal GetCantidadFromFormula(IEnumerable<IVariableValorConversion> variables, string formula)
		{
			string mathExpression = GetMathExpressionFromFormulaAndVariables(variables, formula);
			var result = GetMathResultFromExpression(mathExpression);
			return result;
		}

		public decimal GetMathResultFromExpression(string expression)
		{
			try
			{
				// An empty expression, which is what a failed substitution returns, gives 0
				// without calling Compute.
				if (string.IsNullOrEmpty(expression))
				{
					return 0;
				}

				DataTable table = new DataTable();
				// Evaluates the string as a DataColumn expression, so "2.5*4" returns 10. Any
				// parse or conversion error falls into the catch and yields 0.
				return Convert.ToDecimal(table.Compute(expression, string.Empty));
			}
			catch (Exception ex)
			{
				return decimal.Zero;
			}
		}

		public string GetMathExpressionFromFormulaAndVariables(IEnumerable<IVariableValorConversion> variables, string formula)
		{
			try
			{
				foreach (var variable in variables)
				{
					// Each pass lowercases the whole formula, then replaces the lowercased name
					// wherever no letter, digit or underscore touches it. The replacement is the
					// value's text with a dot as the decimal separator, so "Largo*Ancho" with
					// Largo 2,5 and Ancho 4 becomes "2.5*4". With no variables the formula comes
					// back unchanged and not lowercased.
					formula = Regex.Replace(formula.ToLower(), @"(?<!\w)" + Regex.Escape(variable.Nombre.ToLower()) + @"(?!\w)", m => variable.Valor.ToString().Replace(',', '.'));
				}
			}
			catch (Exception ex)
			{
				formula = string.Empty;
			}

			return formula;
		}

		public decimal GetFactorConversionFormula(IEnumerable<IVariableValorConversion> variables, string formula, string formulaInversa)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(formula) && !string.IsNullOrWhiteSpace(formulaInversa) && variables != null && variables.Any())
				{
					decimal amount = GetCantidadFromFormula(variables, formula);
					decimal compareAmount = GetCantidadFromFormula(variables, formulaInversa);

					// The factor is the inverse result divided by the direct result: a direct
					// result of 4 and an inverse result of 2 give 0.5. A direct result of 0, which
					// also covers evaluation errors, gives 1.
					return amount == decimal.Zero ? 1 : (compareAmount / amount);
				}

				return decimal.One;
			}
			catch (Exception ex)
			{
				return 1;
			}
		}

		public bool IsValidExpression(IEnumerable<IVariableValorConversion> variables, string formula)
		{
			string mathExpression = GetMathExpressionFromFormulaAndVariables(variables, formula);
			if (string.IsNullOrWhiteSpace(mathExpression))
				return false;

			try
			{
				new DataTable().Compute(mathExpression, string.Empty);
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		/// <summary>
		/// Every name found in the text gets the value 1 only so that the substituted expression
		/// can be parsed. For example, "Largo/Ancho" is checked as 1/1.
		/// </summary>
		public bool IsValidExpression(string text)
		{
			try
			{
				IEnumerable<string> variables = GetVariablesFromText(text);
				List<IVariableValorConversion> variableValorConversiones = new List<IVariableValorConversion>();

				foreach (var v in variables)
				{
					variableValorConversiones.Add(new VariableValorConversion
					{
						Nombre = v,
						Valor = "1"
					});
				}

				return IsValidExpression(variableValorConversiones, text);
			}
			catch (Exception ex)
			{
				return false;
			}
		}

		public IEnumerable<string> GetVariablesFromText(string text)
		{
			List<string> variables = new List<string>();
			if (!string.IsNullOrEmpty(text))
			{
				foreach (var match in _regexVariables.Matches(text))
				{
					var variableStr = match.ToString()?.Trim().ToLower();
					if (!string.IsNullOrWhiteSpace(variableStr))
					{
						// Lowercases the name and then capitalizes only its first letter, so
						// "LARGO" becomes "Largo".
						variables.Add($"{variableStr[0].ToString().ToUpper()}{ variableStr.Substring(1)}");
					}
				}
			}

			// GroupBy keeps the first occurrence of each name, in order, so "largo*LARGO" yields
			// only Largo.
			return variables.GroupBy(v => v).Select(t => t.Key).ToList();
		}
	}
}
