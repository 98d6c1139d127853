/*
 * Builds a grid of prefab copies under this RectTransform: Start fills 8 items in 3 columns and
 * then moves the parent ScrollRect's content to y = 0. FillMenu splits the width evenly into
 * columns, scales item height by the same factor as the width, sizes this panel to fit all rows,
 * then places each instantiated copy by setting its offsets.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollableList : MonoBehaviour {

	public GameObject itemPrefab;
	int myCount;
	Image panelImage;
	RaycastHit hit;

	void Start()
	{        			
		FillMenu(8, 3);
		Vector3 pos = gameObject.transform.parent.GetComponent<ScrollRect>().content.position;
		pos.y = 0;
		gameObject.transform.parent.GetComponent<ScrollRect>().content.position = pos;
	}
	
	void Update()
	{
		
	}

	public void FillMenu(int itemCount, int columnCount)	{	

		myCount = 0;
		RectTransform item = itemPrefab.GetComponent<RectTransform>();

		RectTransform thisRect = gameObject.GetComponent<RectTransform>();

		float totalWidth = thisRect.rect.width/columnCount;
		Debug.Log("Total width = " + totalWidth);
		Debug.Log("Item width = " + item.rect.width);

		// With a 300-wide panel and 3 columns each cell is 100 wide, so a 50 by 40 prefab scales
		// by 2 to 80 high.
		float calcRatio = totalWidth/item.rect.width; 
		Debug.Log("Calc ratio = " + calcRatio);

		float itemHeight = item.rect.height*calcRatio;
		// Partial rows round up: 8 items in 3 columns give 3 rows.
		int rowCount = itemCount/columnCount;

		if(itemCount%columnCount > 0)
			rowCount++;			

		float scrollHeight = itemHeight*rowCount;
		thisRect.offsetMin = new Vector2(thisRect.offsetMin.x, -scrollHeight/2);  // setting the height of this menu
		thisRect.offsetMax = new Vector2(thisRect.offsetMax.x, scrollHeight/2);

		int row = 0;

		for(int i=0;i<itemCount;i++)	{
						
				if(i%columnCount == 0)	
					row ++;	

				myCount ++;
				GameObject newGo = Instantiate(itemPrefab) as GameObject;
				newGo.name = gameObject.name + " item at (" + i + "," + row + ")";
				newGo.transform.parent = gameObject.transform;
				RectTransform rect = newGo.GetComponent<RectTransform>();
				Debug.Log("Rect = " + rect.anchorMin);

				float offsetMinX = -thisRect.rect.width/2 + totalWidth*(i%columnCount);
				float offsetMinY = thisRect.rect.height/2 - itemHeight*row;
				rect.offsetMin = new Vector2(offsetMinX, offsetMinY);

				offsetMinX = rect.offsetMin.x+totalWidth;
				offsetMinY = rect.offsetMin.y+itemHeight;
				rect.offsetMax = new Vector2(offsetMinX, offsetMinY);
		}
		
	}

}
