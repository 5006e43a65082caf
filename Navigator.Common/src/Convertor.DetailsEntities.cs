/*
 * Two static converters each turn one indexed row into an anonymous object of string properties,
 * one laid out by enumColCSV and one by enumColCSV598. Each property reads the cell at its enum
 * member's integer position and stores that cell's ToString() text, so numbers and dates stay
 * unparsed strings. The methods share no state and can be called in any order. The 598 shape has
 * no TradeDate, StampDuty, MessageType, DIPDISNo or SegmentType, so callers must not read those
 * names from its result.
 */
using System.Windows.Forms;
using Common;



using System.Net.NetworkInformation;



using System.Runtime.CompilerServices;


namespace Navigator.Common
{    
    public partial class Convertor
    {        
        #region CSDL2008EntityTo08DetailsEntity 
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its caller, so it keeps its own
        /// frame in stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static dynamic CSDL2008EntityTo08DetailsEntity(dynamic e)
        {
            // Each cell is read as e[(int)member], so the row must have more cells than the
            // largest enumColCSV value used here, or the indexer fails. A null cell makes the
            // dynamic ToString call throw a runtime binder exception rather than giving an empty
            // string. For example, Qty becomes the text of the cell at (int)enumColCSV.Qty, with
            // no numeric check.
            dynamic result = new

            {                
                Status = e[(int)enumColCSV.Status].ToString(),


                TradeDate = e[(int)enumColCSV.TradeDate].ToString(),


                BuySell = e[(int)enumColCSV.BuySell].ToString(),


                Qty = e[(int)enumColCSV.Qty].ToString(),


                MarketPrice = e[(int)enumColCSV.MarketPrice].ToString(),


                NetRate = e[(int)enumColCSV.NetRate].ToString(),


                ReasonCode = e[(int)enumColCSV.ReasonCode].ToString(),


                ReasonDescription = e[(int)enumColCSV.ReasonDescription].ToString(),


                STTAmount = e[(int)enumColCSV.STTAmount].ToString(),


                StampDuty = e[(int)enumColCSV.StampDuty].ToString(),


                NetAmount = e[(int)enumColCSV.NetAmount].ToString(),


                BrokeragePerShare = e[(int)enumColCSV.BrokeragePerShare].ToString(),


                BrokerageAmount = e[(int)enumColCSV.BrokerageAmount].ToString(),


                SettlementType = e[(int)enumColCSV.SettlementType].ToString(),


                LastModifiedDate = e[(int)enumColCSV.LastModifiedDate].ToString(),


                Broker = e[(int)enumColCSV.Broker].ToString(),


                ContractNo = e[(int)enumColCSV.ContractNo].ToString(),


                Scheme = e[(int)enumColCSV.Scheme].ToString(),


                Scrip = e[(int)enumColCSV.Scrip].ToString(),


                MessageType = e[(int)enumColCSV.MessageType].ToString(),


                DIPDISNo = e[(int)enumColCSV.DIPDISNo].ToString(),


                Exchange = e[(int)enumColCSV.Exchange].ToString(),


                CustMapInId = e[(int)enumColCSV.CustMapInId].ToString(),


                SettlementDate = e[(int)enumColCSV.SettlementDate].ToString(),


                CustSebiNo = e[(int)enumColCSV.CustSebiNo].ToString(),


                SchemeUCCMapInId = e[(int)enumColCSV.SchemeUCCMapInId].ToString(),


                BrokerSebiNo = e[(int)enumColCSV.BrokerSebiNo].ToString(),


                ISINNo = e[(int)enumColCSV.ISINNo].ToString(),


                ClearingHouseCode = e[(int)enumColCSV.ClearingHouseCode].ToString(),


                FHSebiNo = e[(int)enumColCSV.FHSebiNo].ToString(),


                Custodian = e[(int)enumColCSV.Custodian].ToString(),


                SegmentType = e[(int)enumColCSV.SegmentType].ToString(),


                AcceptReject = e[(int)enumColCSV.AcceptReject].ToString(),


                SettNo = e[(int)enumColCSV.SettNo].ToString(),


                FormType = e[(int)enumColCSV.FormType].ToString()
            }


            ;
            // The result is typed dynamic, so callers reach Status, Qty and the rest by runtime
            // binding. The anonymous type is internal, so that binding only works from this
            // assembly.
            return result;
        }
        #endregion 

        
        #region CSDL2008EntityTo598DetailsEntity
        /// <summary>
        /// Same NoInlining setting as the enumColCSV converter, for the same stack-frame effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static dynamic CSDL2008EntityTo598DetailsEntity(dynamic e)
        {
            // Positions come from enumColCSV598, not enumColCSV, so a row must go to the converter
            // whose enum matches its column layout. Broker is declared first here, unlike in the
            // other shape, but callers bind by name, so this order does not change their lookups.
            // A null or missing cell fails the same way as in the enumColCSV converter.
            dynamic result = new

            {
                Broker = e[(int)enumColCSV598.Broker].ToString(),
                Status = e[(int)enumColCSV598.Status].ToString(),


                BuySell = e[(int)enumColCSV598.BuySell].ToString(),


                Qty = e[(int)enumColCSV598.Qty].ToString(),


                MarketPrice = e[(int)enumColCSV598.MarketPrice].ToString(),


                NetRate = e[(int)enumColCSV598.NetRate].ToString(),


                ReasonCode = e[(int)enumColCSV598.ReasonCode].ToString(),


                ReasonDescription = e[(int)enumColCSV598.ReasonDescription].ToString(),


                STTAmount = e[(int)enumColCSV598.STTAmount].ToString(),


                NetAmount = e[(int)enumColCSV598.NetAmount].ToString(),


                BrokeragePerShare = e[(int)enumColCSV598.BrokeragePerShare].ToString(),


                BrokerageAmount = e[(int)enumColCSV598.BrokerageAmount].ToString(),


                SettlementType = e[(int)enumColCSV598.SettlementType].ToString(),


                LastModifiedDate = e[(int)enumColCSV598.LastModifiedDate].ToString(),


                ContractNo = e[(int)enumColCSV598.ContractNo].ToString(),


                Scheme = e[(int)enumColCSV598.Scheme].ToString(),


                Scrip = e[(int)enumColCSV598.Scrip].ToString(),


                Exchange = e[(int)enumColCSV598.Exchange].ToString(),


                CustMapInId = e[(int)enumColCSV598.CustMapInId].ToString(),


                SettlementDate = e[(int)enumColCSV598.SettlementDate].ToString(),


                CustSebiNo = e[(int)enumColCSV598.CustSebiNo].ToString(),


                SchemeUCCMapInId = e[(int)enumColCSV598.SchemeUCCMapInId].ToString(),


                BrokerSebiNo = e[(int)enumColCSV598.BrokerSebiNo].ToString(),


                ISINNo = e[(int)enumColCSV598.ISINNo].ToString(),


                ClearingHouseCode = e[(int)enumColCSV598.ClearingHouseCode].ToString(),


                FHSebiNo = e[(int)enumColCSV598.FHSebiNo].ToString(),


                Custodian = e[(int)enumColCSV598.Custodian].ToString(),


                AcceptReject = e[(int)enumColCSV598.AcceptReject].ToString(),


                SettNo = e[(int)enumColCSV598.SettNo].ToString(),


                FormType = e[(int)enumColCSV598.FormType].ToString()
            }


            ;
            // Callers get the 30-property shape, which reuses the other shape's property names for
            // every field it shares with it.
            return result;
        }
        #endregion 
    }    
}
