/*
 * Holds the player's companies in creation order and runs the operations that apply to all of
 * them. The save list is built from, and restored to, this same order. The daily settlement
 * settles each company and then trims its staff down to what it can hold.
 */
using MellaZo;
using SaveDataPacket;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CompanyManage
{ 
    public Action<string> JudgeCreateCom;
    public List<Company> productLine;
  
    PlayerInfo play;
    public List<CompanyData> Save()
    {
        List<CompanyData> datas = new List<CompanyData>();
        for (int i = 0; i < productLine.Count; i++)
        {
            datas.Add(productLine[i].Save());
        }
        return datas;
    }
    public CompanyManage(PlayerInfo player, Google.Protobuf.Collections.RepeatedField<CompanyData> data)
    {
        play = player;
        productLine = new List<Company>();
        for (int i = 0; i < data.Count; i++)
        {
            Company com = new Company(data[i], play);
            productLine.Add(com);
        }

    }
    public void AddIndustry(Company ind)
    {
     
        // Adds the company first and then reports its typeid to JudgeCreateCom.
        productLine.Add(ind); 
        if(JudgeCreateCom!=null)
        {
            JudgeCreateCom(ind.typeid);
        }
    }
    public bool isHaveTypeCom(string typeid)
    {
        for (int i = 0; i < productLine.Count; i++)
        {
            if(productLine[i].typeid==typeid)
            {
                return true;
            }
        }
        return false;
    }
    public CompanyManage(PlayerInfo player)
    {
        play = player;
        productLine = new List<Company>();
    }

    public void AccountsAllIndustry()
    {
        for (int i = 0; i < productLine.Count; i++)
        {
            // Settlement runs before the staff count, so the staff trim sees any change settlement
            // makes.
            productLine[i].AettleAccounts();         
            int staffNum = productLine[i].GetAllStaff();
            int canNum = productLine[i].GetCanStaffs();
            if(staffNum>canNum)
            {
                // Staff are trimmed only when the count is over capacity; a company within its
                // limit is left alone.
                productLine[i].SetStaffLeave(staffNum,canNum);
            }
        }
    }
    public double GetAllMinMoney()
    {
        double money = 0;
        for (int i = 0; i < productLine.Count; i++)
        {
            money += productLine[i].money;
        }
        return money;
    }
  
    /// <summary>
    /// Matches on typeid and returns the first company that has it.
    /// </summary>
    public Company GetComById(string id)
    {
        for (int i = 0; i < productLine.Count; i++)
        {
            if(productLine[i].typeid==id)
            {
                return productLine[i];
            }
        }
        // Many callers dereference the result without a null check.
        return null;
    }

}
