/*
 * Charge option records; the SMS option adds syntax and number.
 */
namespace weldarel.model {
	public class CardChargeModel {
		public int price;
		public string desc;
	}

	public class SmsChargeModel : CardChargeModel {
		public string syntax;
		public string number;
	}
}
