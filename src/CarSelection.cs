/*
 * Runs a car shop screen: a carousel pages through car panels and models, and each buy button
 * either purchases a car or marks an owned car as the chosen one. All progress lives in
 * PlayerPrefs: TOTAL_CASH holds the money, CAR_2 to CAR_6 are set to 1 once bought, and
 * SELECTED_CAR holds the chosen car number from 1 to 6, with car 1 needing no purchase. Start
 * rebuilds the labels and price tags from these keys, and each CarN method moves the "selected"
 * label from the previous choice to the new one before saving it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour {

    /// <summary>
    /// Price tags for cars 2 to 6, so car N uses index N minus 2; a tag is hidden once its car is
    /// owned.
    /// </summary>
    public List<GameObject> _carPriceList;

    /// <summary>
    /// One detail panel per carousel position, shown only when its index equals selectedNo.
    /// </summary>
    public List<GameObject> _carDetails;
    public GameObject _leftButton;
    public GameObject _rightButton;


    /// <summary>
    /// Button labels for cars 1 to 6, reading "select" for an owned car and "selected" for the
    /// chosen one.
    /// </summary>
    public Text _buy1Text;
    public Text _buy2Text;
    public Text _buy3Text;
    public Text _buy4Text;
    public Text _buy5Text;
    public Text _buy6Text;

    /// <summary>
    /// Amount taken from TOTAL_CASH when the matching car is bought; car 1 has no price.
    /// </summary>
    public int car2Price;
    public int car3Price;
    public int car4Price;
    public int car5Price;
    public int car6Price;



    /// <summary>
    /// Zero-based carousel position, shared by every instance because it is static.
    /// </summary>
    public static int selectedNo;

    /// <summary>
    /// Car models, one per carousel position, toggled by HideShowCars.
    /// </summary>
    public List<GameObject> _allCar;

    void Start () {
      
        // Starting at 1 and stepping left lands on position 0, which shows the first car and hides
        // the left arrow.
        selectedNo = 1;
        LeftButtonPressed();
        
        // GetInt returns 0 for a key never saved, so a fresh install gets car 1 as the chosen car.
        if(PlayerPrefs.GetInt("SELECTED_CAR") == 0)
        {
            PlayerPrefs.SetInt("SELECTED_CAR", 1);
        }

        if(PlayerPrefs.GetInt("SELECTED_CAR") == 1)
        {
            _buy1Text.text = "selected";
        }

        // For each owned car the price tag is hidden and the label set to "select", then upgraded
        // to "selected" if it is also the saved choice.
        if (PlayerPrefs.GetInt("CAR_2") == 1)
        {
            _buy2Text.text = "select";
            _carPriceList[0].SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 2)
            {
                _buy2Text.text = "selected";
            }
        }

        if (PlayerPrefs.GetInt("CAR_3") == 1)
        {
            _buy3Text.text = "select";
            _carPriceList[1].SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 3)
            {
                _buy3Text.text = "selected";
            }
        }

        if (PlayerPrefs.GetInt("CAR_4") == 1)
        {
            _buy4Text.text = "select";
            _carPriceList[2].SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 4)
            {
                _buy4Text.text = "selected";
            }
        }

        if (PlayerPrefs.GetInt("CAR_5") == 1)
        {
            _buy5Text.text = "select";
            _carPriceList[3].SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 5)
            {
                _buy5Text.text = "selected";
            }
        }

        if (PlayerPrefs.GetInt("CAR_6") == 1)
        {
            _buy6Text.text = "select";
            _carPriceList[4].SetActive(false);
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 6)
            {
                _buy6Text.text = "selected";
            }
        }

    }

    /// <summary>
    /// Car 1 is always owned, so this only changes the choice; pressing it while it is already
    /// chosen does nothing.
    /// </summary>
    public void Car1()
    {
        if (PlayerPrefs.GetInt("SELECTED_CAR") != 1)
        {
            if(PlayerPrefs.GetInt("SELECTED_CAR") == 2)
            {
                _buy2Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 3)
            {
                _buy3Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 4)
            {
                _buy4Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 5)
            {
                _buy5Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 6)
            {
                _buy6Text.text = "select";
            }
            _buy1Text.text = "selected";
            // Saved last, because the checks above read the old value to know which label to
            // reset.
            PlayerPrefs.SetInt("SELECTED_CAR", 1);
        }
    }

    /// <summary>
    /// Buys car 2 if it is not owned and the cash covers the price, otherwise selects it if owned
    /// and not already chosen; with too little cash nothing happens.
    /// </summary>
    public void Car2()
    {
        // With TOTAL_CASH 5000 and car2Price 3000, CAR_2 becomes 1 and TOTAL_CASH 2000; the car is
        // then only owned, and a second press selects it.
        if (PlayerPrefs.GetInt("CAR_2") == 0 && PlayerPrefs.GetInt("TOTAL_CASH") >= car2Price)
        {
            PlayerPrefs.SetInt("CAR_2" , 1);
            _buy2Text.text = "select";
            PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH") - car2Price);
            _carPriceList[0].SetActive(false);

        }
        else if(PlayerPrefs.GetInt("CAR_2") == 1 && PlayerPrefs.GetInt("SELECTED_CAR") != 2)
        {
            // Resets whichever other owned car was chosen; car 1's label is reset below without a
            // check.
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 3)
            {
                _buy3Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 4)
            {
                _buy4Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 5)
            {
                _buy5Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 6)
            {
                _buy6Text.text = "select";
            }
            _buy2Text.text = "selected";
            _buy1Text.text = "select";
            PlayerPrefs.SetInt("SELECTED_CAR", 2);
        }
    }

    /// <summary>
    /// Same buy-or-select flow as Car2, for car 3 with price tag index 1.
    /// </summary>
    public void Car3()
    {
        if (PlayerPrefs.GetInt("CAR_3") == 0 && PlayerPrefs.GetInt("TOTAL_CASH") >= car3Price)
        {
            PlayerPrefs.SetInt("CAR_3", 1);
            _buy3Text.text = "select";
            PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH") - car3Price);
            _carPriceList[1].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CAR_3") == 1 && PlayerPrefs.GetInt("SELECTED_CAR") != 3)
        {
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 2)
            {
                _buy2Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 4)
            {
                _buy4Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 5)
            {
                _buy5Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 6)
            {
                _buy6Text.text = "select";
            }
            _buy3Text.text = "selected";
            _buy1Text.text = "select";
            PlayerPrefs.SetInt("SELECTED_CAR", 3);
        }
    }

    /// <summary>
    /// Same flow for car 4, price tag index 2.
    /// </summary>
    public void Car4()
    {
        if (PlayerPrefs.GetInt("CAR_4") == 0 && PlayerPrefs.GetInt("TOTAL_CASH") >= car4Price)
        {
            PlayerPrefs.SetInt("CAR_4", 1);
            _buy4Text.text = "select";
            PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH") - car4Price);
            _carPriceList[2].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CAR_4") == 1 && PlayerPrefs.GetInt("SELECTED_CAR") != 4)
        {
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 2)
            {
                _buy2Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 3)
            {
                _buy3Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 5)
            {
                _buy5Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 6)
            {
                _buy6Text.text = "select";
            }
            _buy4Text.text = "selected";
            _buy1Text.text = "select";
            PlayerPrefs.SetInt("SELECTED_CAR", 4);

        }
    }

    /// <summary>
    /// Same flow for car 5, price tag index 3.
    /// </summary>
    public void Car5()
    {
        if (PlayerPrefs.GetInt("CAR_5") == 0 && PlayerPrefs.GetInt("TOTAL_CASH") >= car5Price)
        {
            PlayerPrefs.SetInt("CAR_5", 1);
            _buy5Text.text = "select";
            PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH") - car5Price);
            _carPriceList[3].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("CAR_5") == 1 && PlayerPrefs.GetInt("SELECTED_CAR") != 5)
        {
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 2)
            {
                _buy2Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 4)
            {
                _buy4Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 3)
            {
                _buy3Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 6)
            {
                _buy6Text.text = "select";
            }
            _buy5Text.text = "selected";
            _buy1Text.text = "select";
            PlayerPrefs.SetInt("SELECTED_CAR", 5);

        }
    }

    /// <summary>
    /// Same flow for car 6, price tag index 4.
    /// </summary>
    public void Car6()
    {
        if (PlayerPrefs.GetInt("CAR_6") == 0 && PlayerPrefs.GetInt("TOTAL_CASH") >= car6Price)
        {
            PlayerPrefs.SetInt("CAR_6", 1);
            _buy6Text.text = "select";
            PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH") - car6Price);
            _carPriceList[4].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("CAR_6") == 1 && PlayerPrefs.GetInt("SELECTED_CAR") != 6)
        {
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 2)
            {
                _buy2Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 4)
            {
                _buy4Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 5)
            {
                _buy5Text.text = "select";
            }
            if (PlayerPrefs.GetInt("SELECTED_CAR") == 3)
            {
                _buy3Text.text = "select";
            }
            _buy6Text.text = "selected";
            _buy1Text.text = "select";

            PlayerPrefs.SetInt("SELECTED_CAR", 6);
        }
    }

    /// <summary>
    /// Steps the carousel back one position, shows only the matching detail panel and car model,
    /// and sets the arrow buttons for the new position.
    /// </summary>
    public void LeftButtonPressed()
    {
        selectedNo--;

        for (int i = 0;i< _carDetails.Count;i++)
        {
            if (i == selectedNo)
            {
                _carDetails[i].SetActive(true);
            }
            else
            {
                _carDetails[i].SetActive(false);
            }
        }
        // Position 0 is the first car, so the left arrow is hidden; positions 1 to 4 show both
        // arrows, and any other value leaves the arrows as they were.
        switch (selectedNo)
        {
            case 0:
                _leftButton.SetActive(false);
                _rightButton.SetActive(true);
                break;
            case 1:
            case 2:
            case 3:
            case 4:
                _leftButton.SetActive(true);
                _rightButton.SetActive(true);
                break;


        }
        HideShowCars(selectedNo);
    }

    /// <summary>
    /// Steps the carousel forward one position, mirroring LeftButtonPressed.
    /// </summary>
    public void RightButtonPressed()
    {
        selectedNo++;
        for (int i = 0; i < _carDetails.Count; i++)
        {
            if (i == selectedNo)
            {
                _carDetails[i].SetActive(true);
            }
            else
            {
                _carDetails[i].SetActive(false);
            }
        }
        // Position 5 is the last one handled, so there the right arrow is hidden.
        switch (selectedNo)
        {
            case 1:
            case 2:
            case 3:
            case 4:
                _leftButton.SetActive(true);
                _rightButton.SetActive(true);
                break;
            case 5:
                _leftButton.SetActive(true);
                _rightButton.SetActive(false);
                break;


        }
        HideShowCars(selectedNo);
    }

    /// <summary>
    /// Activates only the model at index showCar; if showCar is outside the list, every model is
    /// hidden.
    /// </summary>
    public void HideShowCars(int showCar)
    {
        for (int i=0;i< _allCar.Count;i++)
        {
            if (i == showCar)
            {
                _allCar[showCar].SetActive(true);
            }

            else
            {
                _allCar[i].SetActive(false);
            }
        }
    }

}
