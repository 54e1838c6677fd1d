/*
 * Evaluates a chip formula into a typed number for one chip model. RunFormula first resolves each
 * formula parameter into instance maps for constant values and operators. It then evaluates the
 * local-variable lines and the result expression, using ReplaceVal to substitute map entries into
 * the text. CalcOperator evaluates each operator when ReplaceVal needs it. The maps and
 * CurrentCalcChipModel are shared singleton state, cleared at the start of each RunFormula, so
 * calls must not overlap.
 */
using RalsaTia.Common;
using RalsaTia.Data;
using RalsaTia.Data.Scripts;
using RalsaTia.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RalsaTia.Core
{
    class DSLInterpreter : SingletonInternal<DSLInterpreter>
    {
        /// <summary>
        /// Parameter name to decimal for constant, route and register parameters; filled by
        /// RunFormula and read by ReplaceVal.
        /// </summary>
        readonly Dictionary<string, decimal> constValuesMap = new Dictionary<string, decimal>();
        /// <summary>
        /// Parameter name to operator definition; CalcOperator evaluates each one every time
        /// ReplaceVal runs, not once per formula.
        /// </summary>
        readonly Dictionary<string, FormulaOperatorData> operatorDataMap = new Dictionary<string, FormulaOperatorData>();
        /// <summary>
        /// Local variable name to its computed value, filled in line order so that a later line can
        /// use an earlier variable.
        /// </summary>
        readonly Dictionary<string, decimal> localVarablesMap = new Dictionary<string, decimal>();

        /// <summary>
        /// Chip whose properties and registers are read while parameters are resolved; it stays set
        /// after RunFormula returns.
        /// </summary>
        public ChipModel CurrentCalcChipModel { get; private set; }


        /// <summary>
        /// Returns true whenever it returns at all; failures surface as exceptions from parsing,
        /// dictionary inserts or conversion. val receives a boxed value of the CLR type chosen by
        /// ResultValueType.
        /// </summary>
        public bool RunFormula(ChipModel chipModel, FormulaData formulaData, out object val)
        {
            val = 0;

            if (formulaData == null)
            {
                throw Exceptions.ArgumentNull("FormulaData formulaData", "公式数据为空");
            }
            // The maps are cleared so nothing from the previous formula takes part in
            // substitution, and so Add below does not throw on keys left from an earlier call.
            CurrentCalcChipModel = chipModel;
            constValuesMap.Clear();
            localVarablesMap.Clear();
            operatorDataMap.Clear();

            foreach (var i in formulaData.Params)
            {
                Param p;
                var value = i.Value;
                // Entries whose value is not a Param are skipped without error.
                if (!(value is Param)) continue;
                p = (Param)value;
                switch (p.ParamType)
                {
                    case EParamTypes.Const:
                        constValuesMap.Add(i.Key, p.GetConstValue());
                        break;
                    case EParamTypes.Route:
                        {
                            bool isGetSuccessed;
                            var propertyValue = RalsaTiaCore.GetPropertyValueByRoute(CurrentCalcChipModel, p.GetString(), out isGetSuccessed);

                            // The route value is converted through its string form with
                            // BufferToDecimal.
                            constValuesMap.Add(i.Key, propertyValue.ToString().BufferToDecimal());
                        }
                        break;
                    case EParamTypes.Operator:
                        {
                            var foperator = DomainCurrent.FindCurrentOperator(p.GetString());
                            operatorDataMap.Add(i.Key, foperator);
                        }
                        break;
                    case EParamTypes.Register:
            {
                // Register parameters take the form [name-index-begin-end]; for example
                // "[R-3-0-7]" trims to "R-3-0-7" and gives name R, index 3, begin 0, end 7. Fewer
                // than four parts throws, and begin and end must parse as a byte (0 to 255).
                var rValueInfo = p.GetString().Trim(new char[] { '[', ']' }).Split('-');
                var rName = rValueInfo[0];
                var rIndex = int.Parse(rValueInfo[1]);
                var rBeginIndex = byte.Parse(rValueInfo[2]);
                var rEndindex = byte.Parse(rValueInfo[3]);
                var rValue = RalsaTiaCore.GetRegisterValue(CurrentCalcChipModel, rIndex, rName, rBeginIndex, rEndindex);
                MessageCenter.PushMessageByType($"计算公式时寄存器值获取：RName:{rName} RIndex:{rIndex} BeginIndex:{rBeginIndex} EndIndex:{rEndindex} Value:{rValue}",EMessageClass.Information);

                constValuesMap.Add(i.Key, rValue.ToString().BufferToDecimal());
            }
            break;
                        
                }
            }



            foreach (var blockLine in formulaData.FunctionBlock.BlockLines)
            {
                if (blockLine.IsLocalVarableDefineExpression)
                {
                    // The variable name is the left side without its first five characters,
                    // trimmed of spaces and tabs.
                    var varableName = new string(blockLine.Left.Skip(5).ToArray()).Trim(new char[] { ' ', '\t' });
                    var varableValueExpression = blockLine.Right.Trim(new char[] { ' ', '\t' });
                    //替换出表达式中的值

                    var varableValue = FormulaUtils.CalcExpression(ReplaceVal(varableValueExpression));
                    // Add throws if the same local name is defined twice; once added, the value is
                    // substituted into every later line and into the result expression.
                    localVarablesMap.Add(varableName, varableValue);

                    
                }
                
            }
            //计算最总表达式
            var valOfExpression = FormulaUtils.CalcExpression(ReplaceVal(formulaData.FunctionBlock.ResultExpression));
            

            //计算修正量
            if (formulaData.UniqueSign.StartsWith("FIX"))
            {
                // The calculator name is the text after the last underscore; for example
                // "FIX_GrayScale" gives "GrayScale". If no calculator is found, the value passes
                // through unchanged.
                var calculatorName = formulaData.UniqueSign.Split('_').Last();
                var calculator = SingletonInternal<CalculatorsFactory>.Instance.GetCalculator(calculatorName);
                if(calculator != null)
                    valOfExpression = calculator.Calc(new []{valOfExpression});
            }

            //有输入输出值的保护
            if (formulaData.IsUseRange)
            {
                // This is applied to the decimal before the type conversion below, so the
                // conversion sees the range-adjusted value.
                valOfExpression = NumberUtils.GetNumInRange(valOfExpression, formulaData.Range.Min, formulaData.Range.Max);
            }

            object resultValue = 0m;
            var resultSetFullRoute = formulaData.ResultValueAttachKey.ToRoute();

            // Converting from decimal rounds to the nearest integer with ties to even (2.5 gives
            // 2, 3.5 gives 4). It throws OverflowException when the value is out of range,
            // including any negative value for the unsigned types. Undefined and unlisted types
            // yield Int32.
            switch (formulaData.ResultValueType)
            {
                case EValueTypes.Long:
                    resultValue = Convert.ToInt64(valOfExpression);
                    break;
                case EValueTypes.Double:
                    resultValue = Convert.ToDouble(valOfExpression);
                    break;
                case EValueTypes.Single:
                    resultValue = Convert.ToSingle(valOfExpression);
                    break;
                case EValueTypes.Short:
                    resultValue = Convert.ToInt16(valOfExpression);
                    break;
                case EValueTypes.UInt:
                    resultValue = Convert.ToUInt32(valOfExpression);
                    break;
                case EValueTypes.UShort:
                    resultValue = Convert.ToUInt16(valOfExpression);
                    break;
                case EValueTypes.ULong:
                    resultValue = Convert.ToUInt64(valOfExpression);
                    break;
                case EValueTypes.Undefined:
                default:
                    resultValue = Convert.ToInt32(valOfExpression);
                    break;
            }

            val = resultValue;
            return true;
        }

        /// <summary>
        /// Substitutes by plain substring replacement in a fixed order: constants, then locals,
        /// then operators. Keys are matched anywhere in the text, so parameter names must not occur
        /// inside one another or inside substituted numbers. Null or empty input yields an empty
        /// string.
        /// </summary>
        private string ReplaceVal(string buffer)
        {
            if (string.IsNullOrEmpty(buffer)) return string.Empty;
            var buffer_ = buffer;

            foreach (var i in constValuesMap.Keys)
            {
                buffer_ = buffer_.Replace(i, constValuesMap[i].ToString());
            }

            foreach (var i in localVarablesMap.Keys)
            {
                buffer_ = buffer_.Replace(i, localVarablesMap[i].ToString());
            }
            foreach (var ii in operatorDataMap.Keys)
            {
                var operatorData = operatorDataMap[ii];
                // Each operator in the map is evaluated here even if its key does not appear in
                // the buffer.
                var val = CalcOperator( operatorData);

                buffer_ = buffer_.Replace(ii, val.ToString());
            }
            return buffer_;
        }

        /// <summary>
        /// Resolves the operator's own parameters into a local map, then substitutes them into its
        /// expression and evaluates it. Operator-type parameters inside an operator are ignored.
        /// Route and register values are converted with Convert.ToDecimal, not with the string
        /// parse that RunFormula uses.
        /// </summary>
        private decimal CalcOperator(FormulaOperatorData operatorData)
        {
            var operatorDefineMap = new Dictionary<string, decimal>();
            foreach (var i in operatorData.Params)
            {
                Param p;
                var value = i.Value;
                if (!(value is Param)) continue;
                p = (Param)value;
                switch (p.ParamType)
                {
                    case EParamTypes.Const:
                        {
                            operatorDefineMap.Add(i.Key, p.GetConstValue());
                        }
                        break;
                    case EParamTypes.Route:
                        {
                            bool isGetSuccessed;
                            var propertyValue = RalsaTiaCore.GetPropertyValueByRoute(CurrentCalcChipModel, p.GetString(), out isGetSuccessed);

                            operatorDefineMap.Add(i.Key, Convert.ToDecimal(propertyValue));
                        }
                        break;
                    case EParamTypes.Operator:
                        break;
                    case EParamTypes.Register:
                        {
                            var rValueInfo = p.GetString().Trim(new char[] { '[', ']' }).Split('-');
                            var rName = rValueInfo[0];
                            var rIndex = int.Parse(rValueInfo[1]);
                            var rBeginIndex = byte.Parse(rValueInfo[2]);
                            var rEndindex = byte.Parse(rValueInfo[3]);
                            var rValue = RalsaTiaCore.GetRegisterValue(CurrentCalcChipModel, rIndex, rName, rBeginIndex, rEndindex);

                            operatorDefineMap.Add(i.Key, Convert.ToDecimal(rValue));
                        }
                        break;
                }
            }

            var exp = operatorData.ExpBlock.Expression;
            foreach (var key in operatorDefineMap.Keys)
            {
                exp = exp.Replace(key, operatorDefineMap[key].ToString());
            }

            return FormulaUtils.CalcExpression(exp);
        }
    }
}
