using Almacen.Models.Interface;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Almacen.Services.UnidadMedida
{
    /// <summary>
    /// Conversions between units of measure by factor or by formula. Variables are written as
    /// {NAME} inside the formulas; for example, with {KG}=2, "5 + 6 / {KG}" gives 8.
    /// </summary>
    public interface IUnidadMedidaConversionService
    {
        /// <summary>
        /// Dado un detalle de documento editable y la unidad medida conversión realizar
        /// la conversión entre la unidad de medida dado y la unidad de conversión
        /// </summary>
        /// <param name="detalleDocumento">Detalle donde la unidad de medida es igual a la unidad de medida origen</param>
        /// <param name="variableValorConversiones">Variables con sus valores que tenga el detalle documento editable, pudiérando estar vacía</param>
        /// <param name="unidadMedidaConversion">Unidad de medida conversión donde la unidad origen es igual a la unidad de medida del detalle del documento editable</param>
        /// <returns>Una tarea con el resultado</returns>
        Task RealizarUnidadMedidaConversion(
            IEntidadDocumentoDetalleUnidadMedida detalleDocumento,
            IEnumerable<IVariableValorConversion> variableValorConversiones,
            IUnidadMedidaConversion unidadMedidaConversion);

        /// <summary>
        /// A partir de un texto, realiza un parseo de la cadena y extrae las variables involucradas
        /// en una cadena, una variable se determina por ir delimitado por caracteres '{' y '}'
        /// </summary>
        /// <param name="text">Texto o expresión numérica</param>
        /// <returns>El las variables existentes dentro del texto, estará vacía todas aquellas
        /// que no tengan el formato: {VARIABLE}</returns>
        IEnumerable<string> GetVariablesFromText(string text);

        /// <summary>
        /// Comprueba si una expresión es una expresión valida,
        /// Ejemplos:
        ///     5 + 6 / {KG} => true
        ///     Kg + 2 + {KilosCaja} => false
        /// </summary>
        /// <param name="text">La expresión</param>
        /// <returns></returns>
        bool IsValidExpression(string text);

        /// <summary>
        /// Comprueba si una formula es valida teniendo en cuenta las variables indicadas
        /// </summary>
        /// <param name="variables">Las variables del documento</param>
        /// <param name="formula">La fórmula con el nombre de las variables</param>
        /// <returns>True se la fórmula es correcta y está bien conformada, false en caso contrario</returns>
        bool IsValidExpression(IEnumerable<IVariableValorConversion> variables, string formula);
        
        /// <summary>
        /// Realiza la conversión de la formula en un factor de conversión
        /// </summary>
        /// <param name="variables">Las variables y sus valores</param>
        /// <param name="formula">La formula</param>
        /// <param name="formulaInversa">La fórmula inversa</param>
        /// <returns>El valor numérico resultado</returns>
        decimal GetFactorConversionFormula(IEnumerable<IVariableValorConversion> variables, string formula, string formulaInversa);

        /// <summary>
        /// Si la formula no genera un factor de conversión directo, obtiene la expresión
        /// matemática realizando la sustitución de las variables, de su valor
        /// </summary>
        /// <param name="variables">Variables de la fórmula</param>
        /// <param name="formula">Fórmula de conversión</param>
        /// <returns>La fórmula subtituida con los valores de sus variables</returns>
        string GetMathExpressionFromFormulaAndVariables(IEnumerable<IVariableValorConversion> variables, string formula);

        /// <summary>
        /// Realiza el cálculo de la expresión matemática y devuelve el resultado
        /// </summary>
        /// <param name="expression">Expresión matemática</param>
        /// <returns>El resultado</returns>
        decimal GetMathResultFromExpression(string expression);

        /// <summary>
        /// Realiza la operación de conversión usando la formula
        /// </summary>
        /// <param name="variables">Variables con sus valores</param>
        /// <param name="formula">Formula para convertir</param>
        /// <returns>El resultado de aplicar la formula</returns>
        decimal GetCantidadFromFormula(IEnumerable<IVariableValorConversion> variables, string formula);
    }
}
