<%@ WebService Language="C#" Class="UBDService" %>
