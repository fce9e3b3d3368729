/*
 * Controls one coins-shop row. It raises the row's text renderers to sorting order 11. While the
 * countdown text is active, it shows the time left until the free-coins option is available again.
 * The wait since the saved "LastTime" grows with "freeCoinsStep". Once the wait has passed, the
 * text is cleared and the row's collider is turned on; onCoinsItemClick.watchVideo turns it off
 * again and saves a new time.
 */
using UnityEngine;
using System;

public class coinsItemController : MonoBehaviour {

	public GameObject[] coinsItemImages;

	public GameObject[] coinsItemQuantities;

	public GameObject[] coinsItemPrices;

	public GameObject separator;

	public TextMesh timeText;

	private DateTime currentTime;


	void Start () {
		for(int i = 0; i < this.coinsItemQuantities.Length; i++) {
			this.coinsItemQuantities[i].GetComponent<Renderer>().sortingOrder = 11;
		}

		for(int i = 0; i < this.coinsItemPrices.Length; i++) {
			this.coinsItemPrices[i].GetComponent<Renderer>().sortingOrder = 11;
		}

		this.timeText.GetComponent<Renderer>().sortingOrder = 11;
	}

	void Update () {
		if (this.timeText.gameObject.activeSelf) {
			this.currentTime = System.DateTime.Now;
			DateTime lastTime;
			// A missing or unparsable time counts as DateTime.MinValue, so the elapsed span is
			// huge and the reward is available at once.
			if (!System.DateTime.TryParse(PlayerPrefs.GetString("LastTime"), out lastTime)) {
				lastTime = DateTime.MinValue;
			}
			TimeSpan span = this.currentTime - lastTime;
			TimeSpan delayValue = calculateFreeCoinsDelayTime();
			TimeSpan remainingTime = delayValue - span;

			// Only minutes and seconds are shown; 4 minutes 5 seconds left shows "Available in 04
			// : 05".
			if(TimeSpan.Compare(remainingTime, TimeSpan.Zero) > 0) {
				this.timeText.text = "Available in "
					+ remainingTime.Minutes.ToString().PadLeft(2, '0') + " : " + remainingTime.Seconds.ToString().PadLeft(2, '0');
			} else {
				this.timeText.text = string.Empty;
				this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
			}
		}
	}

	/*
	 * Calculate the delay time until next free coins
	 */
	private TimeSpan calculateFreeCoinsDelayTime() {
		int freeCoinsStep = PlayerPrefs.GetInt("freeCoinsStep", 0);
		TimeSpan value;

		// Steps 0 to 2 wait 1 minute, 3 to 4 wait 2, 5 to 6 wait 5, and 7 to 8 wait 7. Step 9 or
		// more, or a negative value, waits 10. For example, step 4 gives 2 minutes.
		if(freeCoinsStep >= 0 && freeCoinsStep < 3) {
			value = new TimeSpan(0, 1, 0);
		} else if (freeCoinsStep >= 3 && freeCoinsStep < 5) {
			value = new TimeSpan(0, 2, 0);
		} else if(freeCoinsStep >= 5 && freeCoinsStep < 7) {
			value = new TimeSpan(0, 5, 0);
		} else if(freeCoinsStep >= 7 && freeCoinsStep < 9) {
			value = new TimeSpan(0, 7, 0);
		} else {
			value = new TimeSpan(0, 10, 0);
		}

		return value;
	}
}
